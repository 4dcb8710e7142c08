/*
 * Runs the form's tab control and the panels on its tabs. It handles tab selection, drawing and
 * leaving for the Driver, Motor and Settings tabs, fills the control and motor panels from values
 * read through the myMIBL indexer, refreshes the live readings, and sends user edits back through
 * myMIBL.Write. Shared flags link the events: ItemMotorChanged_Event sets FL_NeedValidation,
 * TabCtrl_Deselecting asks the user about it, and ApplyModification_Event clears it. Set_PanelCtrl
 * loads _ctrl before it calls Need_BuildOrReBuild_PanelCtrl, so Build_PanelCtrl always sees fresh
 * limits and values.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

namespace ihm_TELRANEX
{
	public partial class Ihm505 : Form
	{
		/// <summary>
		/// Runs after a tab becomes selected. FL_ViewTabControl turns true the first time the
		/// Settings tab is shown, and nothing here sets it false again. From then on, selecting the
		/// Driver tab restarts the driver search. Entering the Motor tab locks the motor combo,
		/// reloads the motor panel from myMIBL and shows the hsp.
		/// </summary>
		void TabCtrl_Selected(object sender, TabControlEventArgs e)
		{
			// attention à l'ordre des if...
			// si le premier if suivant était après les 2 autres, 
			// lors de l'acces a l'onglet Setting, la fonction interdira les directions lecture et ecriture
			if (!FL_ViewTabControl) { if (e.TabPageIndex == __TABCTRL_IS_CONTROL__) { FL_ViewTabControl = true; } }

			if (e.TabPageIndex == __TABCTRL_IS_DRIVER__) { if (FL_ViewTabControl) { DriverSearch_StartAgain(); } }

			if (e.TabPageIndex == __TABCTRL_IS_MOTEUR__)
			{
				cb_motor.Enabled = false; Set_PanelParamMotor();
				// #42 retour Display_HSP ici, Afficher le hsp lors de l'acces a l'onglet moteur
				Display_HSP();

			}
			// The second test makes this block run whenever the event reports the Selected action,
			// not only when the Settings tab is chosen.
			if ((e.TabPageIndex == __TABCTRL_IS_CONTROL__) || (e.Action == TabControlAction.Selected))
			{
				// Index 0 of cb_motor is always "Factory Settings", because
				// PanelParamMotor_CreateMotorListe adds it first. Factory mode sets
				// f_ModeIsLimited, which Need_BuildOrReBuild_PanelCtrl uses to refuse current and
				// speed regulation, and it disables and hides the PID controls.
				if (cb_motor.SelectedIndex == 0)
				{
					f_ModeIsLimited = true;
					rb_CmdeTension.Enabled = true; rb_CmdeCourant.Enabled = true; rb_CmdeVitesse.Enabled = true;
					bn_PID.Enabled = false; my_GestionPID.Hide();

					// f_SignalModeIsLimited is raised only when the signal mode has not already
					// been flagged as signaled.
					if (!f_SignalModeIsSignaled) f_SignalModeIsLimited = true;
				}
				else
				{
					// Any motor other than factory lifts the mode limit, hides the factory
					// settings panel and allows PID.
					f_ModeIsLimited = false;
					rb_CmdeTension.Enabled = true; rb_CmdeCourant.Enabled = true; rb_CmdeVitesse.Enabled = true;
					p_ReglageUsine.Visible = false; bn_PID.Enabled = true;

				}
			}
		}

		/// <summary>
		/// Paints one tab header. A selected tab gets a black outline on its left, top and right
		/// sides, drawn inside bounds shrunk by 2 pixels, plus its caption and the led image at
		/// index _led. An unselected tab gets the image 8 places further on in my_image. The led x
		/// position moves 320 pixels per _rang, so rang 2 draws at x 850, y 15. State is compared
		/// for exact equality, so a combined state value draws nothing and only logs.
		/// </summary>
		void DrawCtrlItem(string _texte, DrawItemEventArgs _e, int _led, int _rang)
		{
			var bounds = _e.Bounds; var smallBounds = bounds;
			smallBounds.Inflate(-2, -2);

			if (_e.State.Equals(DrawItemState.Selected))
			{
				var i_Margin = 2;

				_e.Graphics.DrawLine(Pens.Black, smallBounds.Left, smallBounds.Bottom - i_Margin, smallBounds.Left, smallBounds.Top);
				_e.Graphics.DrawLine(Pens.Black, smallBounds.Left, smallBounds.Top, smallBounds.Right, smallBounds.Top);
				_e.Graphics.DrawLine(Pens.Black, smallBounds.Right, smallBounds.Top, smallBounds.Right, smallBounds.Bottom - i_Margin);

				// A line in the control colour runs across the full width, 2 pixels above the
				// bottom edge.
				_e.Graphics.DrawLine(SystemPens.Control, bounds.Left, bounds.Bottom - 2, bounds.Right, bounds.Bottom - 2);
				_e.Graphics.DrawString(_texte, phFONT.Font, _SelectedPen, bounds, sf);

				_e.Graphics.DrawImage(my_image.Images[_led], (_rang * 320) + 210, 15);//led camembert

			}
			else if (_e.State.Equals(DrawItemState.None))
			{
				_e.Graphics.DrawString(_texte, _e.Font, _InactifPEn, bounds, sf);

				_e.Graphics.DrawImage(my_image.Images[_led + 8], (_rang * 320) + 210, 15);//led camembert
			}
			else Debug("Erreur d'analyse");
		}

		
		/// <summary>
		/// Maps each tab index to its caption, its led field and its slot from 0 to 2. Any other
		/// index draws nothing.
		/// </summary>
		void TabCtrl_DrawItem(object sender, DrawItemEventArgs e)
		{
			switch (e.Index)
			{
				case __TABCTRL_IS_DRIVER__: DrawCtrlItem("Driver", e, led_driver, 0); break;
				case __TABCTRL_IS_MOTEUR__: DrawCtrlItem("Motor", e, led_moteur, 1); break;
				case __TABCTRL_IS_CONTROL__: DrawCtrlItem("Settings", e, led_control, 2); break;
			}
		}

		/// <summary>
		/// Leaving the Motor tab while a motor choice has not been applied asks the user for a
		/// choice. If ret is true, the motor panel is reloaded from myMIBL and the tab change goes
		/// ahead. If ret is false, the tab change is cancelled. Leaving the Driver tab is blocked,
		/// with a warning, until a COM port has been selected.
		/// </summary>
		void TabCtrl_Deselecting(object sender, TabControlCancelEventArgs e)
		{
			if (e.TabPageIndex == __TABCTRL_IS_MOTEUR__) { if (FL_NeedValidation) { bool ret; Call(_Action_._NeedValidation_UserChoice_, out ret); if (ret) { Set_PanelParamMotor(); } { e.Cancel = !ret; } } }


			if (e.TabPageIndex == __TABCTRL_IS_DRIVER__) { if (!FL_IsCOM_Selected) { Visual(_VisuelAction_._ConfirmWarningView, _NEEDCOM_); e.Cancel = true; } }

		}

		/// <summary>
		/// In limited (factory) mode, a request for current or speed regulation is refused. A
		/// warning is shown, the voltage radio is checked, and the method returns without building
		/// the panel or calling _CdeNumInput_DisplaySetting.
		/// </summary>
		void Need_BuildOrReBuild_PanelCtrl(int _lemode)
		{
			Debug(string.Format("test du factory setting ici" + _lemode));


			if (_lemode == __REGULATION_COURANT__ | _lemode == __REGULATION_VITESSE__)
			{
				if (f_ModeIsLimited)
				{
					Visual(_VisuelAction_._ConfirmWarningView, _LIMITED_MODE_);
					rb_CmdeTension.Checked = true; _lemode = __COMMANDE_EN_TENSION__; return;
				}
			}
			Build_PanelCtrl(_lemode);

			Call(_Action_._CdeNumInput_DisplaySetting);
		}

		/// <summary>
		/// Copies the maximum and current values for voltage, current, speed and the three
		/// accelerations from myMIBL into _ctrl, and clears FL_UserModif. It then checks the radio
		/// button that matches CTRL and builds the panel for that mode.
		/// </summary>
		void Set_PanelCtrl()
		{
			if (f_1stInit_is_done)
			{
			}
			FL_UserModif = false;
			_ctrl.U_Max = myMIBL[DaldeTia.MIBL._L.U_MAX];
			_ctrl.U_Data = myMIBL[DaldeTia.MIBL._L.U_DATA];

			_ctrl.I_Max = myMIBL[DaldeTia.MIBL._L.I_MAX];
			_ctrl.I_Data = myMIBL[DaldeTia.MIBL._L.I_DATA];

			_ctrl.V_Max = myMIBL[DaldeTia.MIBL._L.SPEED_MAX];
			_ctrl.V_Data = myMIBL[DaldeTia.MIBL._L.SPEED_DATA];

			_ctrl.AccU_Max = myMIBL[DaldeTia.MIBL._L.ACC_U_MAX];
			_ctrl.AccU_Data = myMIBL[DaldeTia.MIBL._L.ACC_U_DATA];

			_ctrl.AccI_Max = myMIBL[DaldeTia.MIBL._L.ACC_I_MAX];
			_ctrl.AccI_Data = myMIBL[DaldeTia.MIBL._L.ACC_I_DATA];

			_ctrl.AccV_Max = myMIBL[DaldeTia.MIBL._L.ACC_S_MAX];
			_ctrl.AccV_Data = myMIBL[DaldeTia.MIBL._L.ACC_S_DATA];

			_ctrl.Ctrl = myMIBL[DaldeTia.MIBL._L.CTRL];
			// A CTRL value above __REGULATION_VITESSE__ is treated as invalid: a warning is shown
			// and the panel falls back to voltage command.
			if (_ctrl.Ctrl > __REGULATION_VITESSE__) { Visual(_VisuelAction_._ConfirmWarningView, _MODEFAILED_); _ctrl.Ctrl = __COMMANDE_EN_TENSION__; }

			rb_CmdeTension.Checked = (_ctrl.Ctrl == (int)CtrlMode.Ctrl_U);
			rb_CmdeCourant.Checked = (_ctrl.Ctrl == (int)CtrlMode.Ctrl_I);
			rb_CmdeVitesse.Checked = (_ctrl.Ctrl == (int)CtrlMode.Ctrl_S);

			Need_BuildOrReBuild_PanelCtrl(_ctrl.Ctrl);


			// The three toggles get FirstDraw only on the first call, because f_1stInit_is_done is
			// set at the end of this method.
			if (!f_1stInit_is_done) { DigitalInput.FirstDraw(); EnableCmdNum.FirstDraw(); nAbs_Signed.FirstDraw(); }

			// The stored digital command runs from 0 to 255 and is shown as a percentage using
			// integer division, so 128 gives 12800/255 = 50. A DIRECTION value of 0 maps to
			// Sens_CdeNum = true.
			CdeNum_VisuAna.Pwm_CdeNum = (myMIBL[DaldeTia.MIBL._L.cmdNum_VALUE] * 100) / 255;
			CdeNum_VisuAna.Sens_CdeNum = (myMIBL[DaldeTia.MIBL._L.DIRECTION] == 0);

			f_1stInit_is_done = true;
		}

		/// <summary>
		/// Places the input rows at x 9. Rows 1, 2 and 3 sit at y 140, 202 and 264. The
		/// acceleration row goes to y 326 (140+150+36) in speed mode, below O_4. In the other modes
		/// it takes y 264 (140+100+24), the slot O_4 leaves empty when hidden. O_3 holds the other
		/// limit, and O_4 is used only in speed mode. A mode value outside the three cases leaves
		/// every widget as it was.
		/// </summary>
		void Build_PanelCtrl(int _lemode)
		{
			int M_01 = 9, TopPixel = 140;
			var i_Spacing = 12;
			var Spacing = 50;
			var color = System.Drawing.Color.Khaki;
			var UPDOWN_XY_01 = new System.Drawing.Point(M_01, TopPixel);
			var UPDOWN_XY_02 = new System.Drawing.Point(M_01, TopPixel + Spacing + i_Spacing);
			var UPDOWN_XY_03 = new System.Drawing.Point(M_01, TopPixel + Spacing + i_Spacing + Spacing + i_Spacing);
			var UPDOWN_XY_04 = new System.Drawing.Point(M_01, (_lemode == __REGULATION_VITESSE__) ? TopPixel + Spacing + Spacing + Spacing + i_Spacing + i_Spacing + i_Spacing : TopPixel + Spacing + Spacing + i_Spacing + i_Spacing);
			if ((CtrlMode)(_lemode) == CtrlMode.Ctrl_U)
			{
				Cns.Set("Voltage setpoint range=|00.00", UNITE_TENSION, _ctrl.U_Max, _ctrl.U_Data, UPDOWN_XY_01); Cns.InputColor = System.Drawing.Color.Lavender;
				Acc.Set("voltage acceleration =", UNITE_ACCTENSION, _ctrl.AccU_Max, _ctrl.AccU_Data, UPDOWN_XY_04); Acc.InputColor = System.Drawing.Color.Lavender;
				O_3.Set("max current =|00.00", UNITE_COURANT, _ctrl.I_Max, _ctrl.I_Data, UPDOWN_XY_02); O_3.InputColor = System.Drawing.Color.Lavender;
				O_4.Visible = false;
			}

			if ((CtrlMode)(_lemode) == CtrlMode.Ctrl_I)
			{
				Cns.Set("Current setpoint range=|00.00", UNITE_COURANT, _ctrl.I_Max, _ctrl.I_Data, UPDOWN_XY_01); Cns.InputColor = System.Drawing.Color.Lavender;
				Acc.Set("current acceleration=", UNITE_ACCCOURANT, _ctrl.AccI_Max, _ctrl.AccI_Data, UPDOWN_XY_04); Acc.InputColor = System.Drawing.Color.Lavender;
				O_3.Set("max Voltage =|00.00", UNITE_TENSION, _ctrl.U_Max, _ctrl.U_Data, UPDOWN_XY_02); O_3.InputColor = System.Drawing.Color.Lavender;
				O_4.Visible = false;
			}

			if ((CtrlMode)(_lemode) == CtrlMode.Ctrl_S)
			{
				Cns.Set("Speed setpoint range=", UNITE_VITESSE, _ctrl.V_Max, _ctrl.V_Data, UPDOWN_XY_01); Cns.InputColor = System.Drawing.Color.Lavender;
				Acc.Set("speed acceleration =", UNITE_ACCVITESSE, _ctrl.AccV_Max, _ctrl.AccV_Data, UPDOWN_XY_04); Acc.InputColor = System.Drawing.Color.Lavender;
				O_3.Set("max Voltage =|00.00", UNITE_TENSION, _ctrl.U_Max, _ctrl.U_Data, UPDOWN_XY_02); O_3.InputColor = System.Drawing.Color.Lavender;
				O_4.Set("max current =|00.00", UNITE_COURANT, _ctrl.I_Max, _ctrl.I_Data, UPDOWN_XY_03); O_4.InputColor = System.Drawing.Color.Lavender;
			}
		}



		/// <summary>
		/// Refreshes the live readouts from myMIBL on each follow-up pass, then clears
		/// FLGLB_InSuivi. The digital input state is pushed to the display only until
		/// f_FirstDispaySTA_IsDone is set.
		/// </summary>
		private void Gestion_des_Suivis()
		{
			int i_R0;

			if (!f_FirstDispaySTA_IsDone)
			{
				i_R0 = myMIBL[DaldeTia.MIBL._L.SIGNED_nABS];
				Visual((myMIBL[DaldeTia.MIBL._L.DIGITAL_INPUT] == 1) ? _VisuelAction_._DigitalInputON : _VisuelAction_._DigitalInputOFF, i_R0);
			}

			var mV_VCC = myMIBL[DaldeTia.MIBL._L.SUPPLY_VOLTAGE];

			// The supply voltage is held in hundredths of a volt, so 1250 shows as "12.50V".
			Visual(_VisuelAction_._DisplayVcc, string.Format("{0:00.00}V", (mV_VCC / 100.0)));
			var fl_VCC = (mV_VCC / 100.0f);

			// The motor voltage is Vcc scaled by the low byte of STATUS_MOTOR over 255. For
			// example, 12.5 V with a byte of 204 gives 12.5*204/255 = "10.00V".
			i_R0 = myMIBL[DaldeTia.MIBL._L.STATUS_MOTOR] & 0xFF;
			Vmot_value.Text = string.Format("{0:00.00}V", ((fl_VCC * i_R0) / 255.0));

			// The motor current goes through FiltreMotorCurrent and is shown in hundredths of an
			// ampere.
			FiltreMotorCurrent.Value = myMIBL[DaldeTia.MIBL._L.MOTOR_CURRENT];
			Imot_value.Text = string.Format("{0:00.00}A", FiltreMotorCurrent.Value / 100.0);


			Visual((myMIBL[DaldeTia.MIBL._L.STOP_IN] == 1) ? _VisuelAction_._VisuON : _VisuelAction_._VisuOFF, __ONOFF__STOP_IN);
			Visual((myMIBL[DaldeTia.MIBL._L.ENERGY_CMD] == 1) ? _VisuelAction_._VisuON : _VisuelAction_._VisuOFF, __ONOFF__ENERGY_CMD);
			Visual((myMIBL[DaldeTia.MIBL._L.ENERGY_MOT] == 1) ? _VisuelAction_._VisuON : _VisuelAction_._VisuOFF, __ONOFF__ENERGY_MOT);

			Visual((myMIBL[DaldeTia.MIBL._L.DIRECTION_CMD] == 1) ? _VisuelAction_._VisuON : _VisuelAction_._VisuOFF, __ONOFF__DIRECTION_CMD);

			// The analog input runs from 0 to 255 and is shown as a truncated percentage, so 200
			// gives 78%.
			l_AffANA_IN.Text = string.Format("{0,3}%", (int)(myMIBL[DaldeTia.MIBL._L.ANA_IN] * 100.0 / 255.0));

			i_R0 = myMIBL[DaldeTia.MIBL._L.MOTOR_SPEED];
			// When the flag is false, the raw speed is shown as it is. Otherwise the speed is
			// scaled by the constant and divided by NP_DATA, where a 0 becomes 1 so the division
			// cannot be by zero. For example, 100 with NP 2 gives (int)477.46 = 477.
			if (!f_UnitVitesse_rpmORrds)
			{
				Vitesse.Text = i_R0.ToString();
			}
			else
			{
				var NpData = myMIBL[DaldeTia.MIBL._L.NP_DATA]; if (NpData == 0) NpData = 1;
				Vitesse.Text = ((int)(i_R0 * 9.549296585513721 / (1.0 * NpData))).ToString();
			}

			int i_R31 = myMIBL[DaldeTia.MIBL._L.MOTOR_POSITION];

			// UnitPosition 0 shows the raw position. UnitPosition 1 shows raw/6/NP with one
			// decimal, so 120 with NP 2 gives "10.0". UnitPosition 2 shows the Q6 field of
			// STATUS_MOTOR. Any other value leaves the text unchanged.
			if (UnitPosition == 0) { Position.Text = i_R31.ToString(); }
			if (UnitPosition == 1) { var NpData = myMIBL[DaldeTia.MIBL._L.NP_DATA]; if (NpData == 0) NpData = 1; Position.Text = string.Format("{0:F1}", ((1.0 * i_R31 / 6.0) / NpData)); }
			if (UnitPosition == 2) { var ResMotorTmp = new miResData(myMIBL[DaldeTia.MIBL._L.STATUS_MOTOR]); Position.Text = ResMotorTmp["Q6"].ToString(); };


			// DefaultViewver reads the entry whose index is its own WhoIam value cast to _L.
			DefaultViewver.Set = myMIBL[(DaldeTia.MIBL._L)DefaultViewver.WhoIam];


			if (FLGLB_InDigitalInput) { } { DigitalInput.OnOff = myMIBL[DaldeTia.MIBL._L.DIGITAL_INPUT]; }
			EnableCmdNum.OnOff = myMIBL[DaldeTia.MIBL._L.ENABLE];
			nAbs_Signed.OnOff = myMIBL[DaldeTia.MIBL._L.SIGNED_nABS];

			// Données numeriques
			if (CdeNum_VisuAna.Mode != MiCdeNumVisuAna.MDC.numeric)
			{
				// Outside numeric mode, the gauge follows INPUT_CMD and DIRECTION_CMD with the
				// same 0–255 to percent scaling. Its analog range is switched only when it differs
				// from what SIGNED_nABS asks for.
				CdeNum_VisuAna.Pwm_CdeNum = (myMIBL[DaldeTia.MIBL._L.INPUT_CMD] * 100) / 255; CdeNum_VisuAna.Sens_CdeNum = (myMIBL[DaldeTia.MIBL._L.DIRECTION_CMD] == 0);

				// données analogiques
				var SIGNED_nABSLib = myMIBL[DaldeTia.MIBL._L.SIGNED_nABS];
				if (SIGNED_nABSLib == 0)
				{
					if (CdeNum_VisuAna.Mode != MiCdeNumVisuAna.MDC.ana_____0V_pos5V) CdeNum_VisuAna.Mode = MiCdeNumVisuAna.MDC.ana_____0V_pos5V;
				}
				else
				{
					if (CdeNum_VisuAna.Mode != MiCdeNumVisuAna.MDC.ana__neg5V_pos5V) CdeNum_VisuAna.Mode = MiCdeNumVisuAna.MDC.ana__neg5V_pos5V;
				}
			}

			// #44
			if (FL_Need1stSuivi)
			{
				// On the first follow-up pass only, the gauge is set from the stored digital
				// command and its direction, as in Set_PanelCtrl.
				FL_Need1stSuivi = false;
				CdeNum_VisuAna.Pwm_CdeNum = (myMIBL[DaldeTia.MIBL._L.cmdNum_VALUE] * 100) / 255;
				CdeNum_VisuAna.Sens_CdeNum = (myMIBL[DaldeTia.MIBL._L.DIRECTION] == 0);
			}

			var inAnaLib = myMIBL[DaldeTia.MIBL._L.ANA_IN];
			CdeNum_VisuAna.V_Analogique = AfficheurANA_IN(inAnaLib, myMIBL[DaldeTia.MIBL._L.SIGNED_nABS]);

			// #62
			if (FL_ReglageOffset) Refresh_OffsetGraph();

			FLGLB_InSuivi = false;
		}


		void DebugCtrl()
		{
		}

		/// <summary>
		/// Picks the mode from the radios: voltage if that radio is checked, else current if
		/// checked, else speed. It writes the widget values to the registers for that mode. O_3
		/// holds the current limit in voltage mode and the voltage limit in the other modes. It
		/// then puts the mode into the Q6 field of MODE and starts a full reread through
		/// Refresh_Apply. Last, it acknowledges the edits in all four widgets.
		/// </summary>
		void ModeCtrl_Apply()
		{
			var _ctrlMode = rb_CmdeTension.Checked ? __COMMANDE_EN_TENSION__ : rb_CmdeCourant.Checked ? __REGULATION_COURANT__ : __REGULATION_VITESSE__;

			// One miResData is reused for all writes; each Set replaces its value before the next
			// Write.
			var resData = new miResData();
			Call(_Action_._CdeNumInput_DisplaySetting);

			if ((CtrlMode)(_ctrlMode) == CtrlMode.Ctrl_U)
			{
				resData.Set((uint)Cns.Value); myMIBL.Write(DaldeTia.MIBL._L.U_DATA, resData);
				resData.Set((uint)Acc.Value); myMIBL.Write(DaldeTia.MIBL._L.ACC_U_DATA, resData);
				resData.Set((uint)O_3.Value); myMIBL.Write(DaldeTia.MIBL._L.I_DATA, resData);
			}

			if ((CtrlMode)(_ctrlMode) == CtrlMode.Ctrl_I)
			{

				resData.Set((uint)Cns.Value); myMIBL.Write(DaldeTia.MIBL._L.I_DATA, resData);
				resData.Set((uint)Acc.Value); myMIBL.Write(DaldeTia.MIBL._L.ACC_I_DATA, resData);
				resData.Set((uint)O_3.Value); myMIBL.Write(DaldeTia.MIBL._L.U_DATA, resData);

			}

			if ((CtrlMode)(_ctrlMode) == CtrlMode.Ctrl_S)
			{

				resData.Set((uint)Cns.Value); myMIBL.Write(DaldeTia.MIBL._L.SPEED_DATA, resData);
				resData.Set((uint)Acc.Value); myMIBL.Write(DaldeTia.MIBL._L.ACC_S_DATA, resData);
				resData.Set((uint)O_3.Value); myMIBL.Write(DaldeTia.MIBL._L.U_DATA, resData);
				resData.Set((uint)O_4.Value); myMIBL.Write(DaldeTia.MIBL._L.I_DATA, resData);

			}

			// MODE is read, changed and written back, so every bit except Q6 keeps the value
			// currently held in myMIBL.
			var resDataMode = new miResData((uint)myMIBL[DaldeTia.MIBL._L.MODE]);
			resDataMode.Q6 = _ctrlMode;
			myMIBL.Write(DaldeTia.MIBL._L.MODE, resDataMode);


			Refresh_Apply();
			FL_UserModif = false;

			FL_Anim_bnModeApply = false;

			Cns.Acquit_Modif(); Acc.Acquit_Modif(); O_3.Acquit_Modif(); O_4.Acquit_Modif();
		}

		/// <summary>
		/// Turns a percentage back into 0–255, so 50 gives 12750/100 = 127. Entry 8 is set to 0
		/// when _theSens is true and to 1 otherwise. The result is only stored in CMD_NUM here.
		/// Enable_OnOff_Apply then merges the ENABLE field into it and writes it.
		/// </summary>
		void CdeNum_Apply(int _theData, bool _theSens)
		{
			var resDta = new miResData((uint)(_theData * 255) / 100);
			resDta[8] = (_theSens ? 0 : 1);

			myMIBL[DaldeTia.MIBL._L.CMD_NUM] = resDta["R0"];

			// #65 je n n'était pas sync par ici, des qu'on appuie enter dans la view ana, DI bascule
			Enable_OnOff_Apply();
		}

		/// <summary>
		/// Suspends the follow-up, shows the reading panel, clears the read failure flag, and
		/// queues a _ScanCTE action to be followed by _NextActionIsScanCFG.
		/// </summary>
		void Refresh_Apply()
		{
			FL_SuiviAutorise = false;
			Visual(_VisuelAction_._ShowPanelInfo, _READTELRANEX_);
			FL_EchecLecture = false;

			Set(_Action_._ScanCTE, _Action_._NextActionIsScanCFG);
		}

		/// <summary>
		/// A value of 0 stops the animation and shows the apply button whatever CptCorrect holds. A
		/// value of 2 raises CptCorrect, and 1 lowers it without going below 0. The button is
		/// visible only when the count is 0. For example, 2, 2, 1 leaves the count at 1, so the
		/// button stays hidden.
		/// </summary>
		public void UpDown_CheckApply(int _stateCorrect)
		{
			if (_stateCorrect == 0)
			{
				FL_Anim_bnModeApply = false;
				bn_Mode_Apply.Visible = true;
			}
			else
			{
				FL_Anim_bnModeApply = true;
				if (_stateCorrect == 2) CptCorrect++;
				if (_stateCorrect == 1) { CptCorrect--; if (CptCorrect < 0) CptCorrect = 0; }
				bn_Mode_Apply.Visible = (CptCorrect == 0);
			}
		}

		void Pid_Apply() { GestionPID_TELRANEX(); }
		/// <summary>
		/// Sets FLGLB_InDigitalInput while it runs. Turning the input on sets the DIGITAL_INPUT
		/// field of a copy of MODE to 1, and writes CMD_NUM as 0 before MODE is written. Turning it
		/// off sets the field to 0 and passes SIGNED_nABS to the display. At the end, DigitalInput
		/// is unlocked.
		/// </summary>
		void DigitalInput_OnOff_Apply(bool _ONorOFF)
		{
			FLGLB_InDigitalInput = true;

			if (FLGLB_InSuivi) { }


			{
				var resData = new miResData((uint)myMIBL[DaldeTia.MIBL._L.MODE]);

				if (_ONorOFF)
				{
					Visual(_VisuelAction_._DigitalInputON);

					resData[myMIBL.Get_Format(DaldeTia.MIBL._L.DIGITAL_INPUT)] = 1;
					myMIBL[DaldeTia.MIBL._L.CMD_NUM] = 0;
					myMIBL.Write(DaldeTia.MIBL._L.CMD_NUM);
				}
				else
				{
					var SIGNED_nABSLib = myMIBL[DaldeTia.MIBL._L.SIGNED_nABS];
					Visual(_VisuelAction_._DigitalInputOFF, SIGNED_nABSLib);
					resData[myMIBL.Get_Format(DaldeTia.MIBL._L.DIGITAL_INPUT)] = 0;
				}
				myMIBL[DaldeTia.MIBL._L.MODE] = resData["R0"];
				myMIBL.Write(DaldeTia.MIBL._L.MODE);
			}

			FLGLB_InDigitalInput = false;
			DigitalInput.Verouillage = false;
		}

		/// <summary>
		/// Switches the gauge range first, then sets the fields for the given WhoIam value. In the
		/// first group of values, SIGNED_nABS and ANA_OFFSET are in the MODE word. In the second
		/// group, SIGNED_nABS is in MODE, and gain, hysteresis, neg and pos are in ANALOG_R22.
		/// Turning the option off zeroes the same fields. A WhoIam value in neither group changes
		/// no field, but both words are still written back.
		/// </summary>
		void SignednAbs_OnOff_Apply(bool _SignednAbsIsActif)
		{
			CdeNum_VisuAna.Mode = _SignednAbsIsActif ?
				MiCdeNumVisuAna.MDC.ana__neg5V_pos5V :
				MiCdeNumVisuAna.MDC.ana_____0V_pos5V;

			var resData = new miResData((uint)myMIBL[DaldeTia.MIBL._L.MODE]);
			var resData_R2 = new miResData((uint)myMIBL[DaldeTia.MIBL._L.ANALOG_R22]);

			if (_SignednAbsIsActif)
			{
				switch (WhoIam.WhoIam)
				{
					case 71680:
					case 71936:
					case 137216:
					case 137472:

						resData[myMIBL.Get_Format(DaldeTia.MIBL._L.SIGNED_nABS)] = 1;
						resData[myMIBL.Get_Format(DaldeTia.MIBL._L.ANA_OFFSET)] = 128;
						break;

					case 73728:
					case 139264:

						resData[myMIBL.Get_Format(DaldeTia.MIBL._L.SIGNED_nABS)] = 1;
						resData_R2[myMIBL.Get_Format(DaldeTia.MIBL._L.ANA_GAIN)] = 4;
						resData_R2[myMIBL.Get_Format(DaldeTia.MIBL._L.ANA_HYST)] = 0;
						resData_R2[myMIBL.Get_Format(DaldeTia.MIBL._L.ANA_NEG)] = 128;
						resData_R2[myMIBL.Get_Format(DaldeTia.MIBL._L.ANA_POS)] = 128;
						break;
				}
			}
			else
			{
				switch (WhoIam.WhoIam)
				{
					case 71680:
					case 71936:
					case 137216:
					case 137472:

						resData[myMIBL.Get_Format(DaldeTia.MIBL._L.SIGNED_nABS)] = 0;
						resData[myMIBL.Get_Format(DaldeTia.MIBL._L.ANA_OFFSET)] = 0;
						break;

					case 73728:
					case 139264:

						resData[myMIBL.Get_Format(DaldeTia.MIBL._L.SIGNED_nABS)] = 0;
						resData_R2[myMIBL.Get_Format(DaldeTia.MIBL._L.ANA_GAIN)] = 0;
						resData_R2[myMIBL.Get_Format(DaldeTia.MIBL._L.ANA_HYST)] = 0;
						resData_R2[myMIBL.Get_Format(DaldeTia.MIBL._L.ANA_NEG)] = 0;
						resData_R2[myMIBL.Get_Format(DaldeTia.MIBL._L.ANA_POS)] = 0;
						break;
				}

			}
			// Both words are stored in myMIBL and written, even when only one of them changed.
			myMIBL[DaldeTia.MIBL._L.MODE] = resData["R0"];
			myMIBL[DaldeTia.MIBL._L.ANALOG_R22] = resData_R2["R0"];

			myMIBL.Write(DaldeTia.MIBL._L.MODE, resData);
			myMIBL.Write(DaldeTia.MIBL._L.ANALOG_R22, resData_R2);
		}

		/// <summary>
		/// Reads CMD_NUM, changes it and writes it back. Only the ENABLE field is set from the
		/// checkbox, so the command value stored by CdeNum_Apply is kept.
		/// </summary>
		void Enable_OnOff_Apply()
		{
			var resData = new miResData((uint)myMIBL[DaldeTia.MIBL._L.CMD_NUM]);
			resData[myMIBL.Get_Format(DaldeTia.MIBL._L.ENABLE)] = (EnableCmdNum.Check) ? 1 : 0;
			myMIBL[DaldeTia.MIBL._L.CMD_NUM] = resData["R0"];
			myMIBL.Write(DaldeTia.MIBL._L.CMD_NUM, resData);
		}

		/// <summary>
		/// Turns a raw 0–255 reading into volts with two decimals. The first group of WhoIam values
		/// always uses 0 to 5 V, so 255 gives "5.00". For the last two values, a non-zero R21_b15
		/// selects −5 to +5 V, so 0 gives "-5.00" and 128 gives "0.02". Any other WhoIam value
		/// returns "?MN?".
		/// </summary>
		string AfficheurANA_IN(int V_Ana, int R21_b15)
		{
			var fl_V_Ana = 12.34f;

			switch (WhoIam.WhoIam)
			{
				case 71680:
				case 71936:
				case 73728:
				case 137216:
					fl_V_Ana = (V_Ana * 5.0f) / 255.0f;
					return string.Format("{0:F2}", fl_V_Ana);

				case 137472:
				case 139264:

					if (R21_b15 == 0)
					{
						fl_V_Ana = (V_Ana * 5f) / 255.0f;
						return string.Format("{0:F2}", fl_V_Ana);
					}
					else
					{
						fl_V_Ana = (V_Ana * 10f) / 255.0f - 5;
						return string.Format("{0:F2}", fl_V_Ana);
					}

			}
			return "?MN?";
		}

		/// <summary>
		/// Builds the list with "Factory Settings" at index 0, the database entries at 1 to
		/// Nb_MotorDB, and "Manual Settings" last. Set_PanelParamMotor relies on database index idx
		/// mapping to list index idx + 1.
		/// </summary>
		void PanelParamMotor_CreateMotorListe()
		{
			// Create list view
			cb_motor.Items.Clear();
			cb_motor.Items.Add("Factory Settings");
			if (Nb_MotorDB > 0)
			{
				foreach (var item in MotorDB) cb_motor.Items.Add(item);
			}
			cb_motor.Items.Add("Manual Settings");
		}

		/// <summary>
		/// Opens the combo for a new choice. Setting f_MotorMaybeChanged makes
		/// ItemMotorChanged_Event compare each new selection with the applied one.
		/// </summary>
		void ChangeMotor_Event()
		{
			cb_motor.Enabled = true; cb_motor.DroppedDown = true; cb_motor.Focus(); f_MotorMaybeChanged = true;
		}

		void Manuel_Event()
		{
			f_ReglageManuel = true;
			cb_motor.SelectedIndex = cb_motor.FindStringExact("Manual Settings");
		}

		/// <summary>
		/// Factory selection applies the factory settings. Any other selection copies the up-down
		/// values into myMIBL, runs Calcul_Coefficient, writes the whole CFG group, turns both leds
		/// green and refreshes the PID view. In every case, the pending validation is then cleared,
		/// the combo is locked, and the selected index becomes the applied motor.
		/// </summary>
		void ApplyModification_Event()
		{
			if (cb_motor.SelectedIndex == 0)
			{
				Set_ReglageUsine();
			}
			else
			{
				Visual(_VisuelAction_._ShowPanelInfo, _UPDATETELRANEX_);
				UpDate_PanelParamMotor();
				Calcul_Coefficient();
				myMIBL.Write(DaldeTia.MIBL.GroupeList.CFG);
				Visual(_VisuelAction_._HidePanelInfo);

				SetMoteurLed(__LED_VERTE__);
				SetControlLed(__LED_VERTE__); // #53 car le premier mode est dispo

				my_GestionPID.Rdp_Refresh();
			}
			FL_NeedValidation = false;
			// Disable Listview control
			cb_motor.Enabled = false;

			Mibl_ItemMotor = cb_motor.SelectedIndex;
			Debug(string.Format(string.Format("[Apply_ModificationMoteur]  Mibl_itemMotor = {0}", Mibl_ItemMotor)));

			Visual(_VisuelAction_._DisplayMoteur, (string)cb_motor.SelectedItem);
			f_MotorMaybeChanged = false;
		}

		/// <summary>
		/// Always updates the motor visuals. Only after ChangeMotor_Event does it compare the
		/// selection with the applied index. A different index turns the motor led red and the
		/// control led yellow, and sets FL_NeedValidation, so that leaving the tab prompts the
		/// user. The same index restores green and clears the flag.
		/// </summary>
		void ItemMotorChanged_Event()
		{
			int itmIndex = cb_motor.SelectedIndex;

			SetAndDisplay_VisuelMotor(itmIndex);

			if (f_MotorMaybeChanged)
			{
				if (Mibl_ItemMotor != itmIndex)
				{

					SetMoteurLed(__LED_ROUGE__);
					SetControlLed(__LED_JAUNE__);  // #53, permet d'afficher done pas dispo quand ça j'censure 
					Visual(_VisuelAction_._ToggleColorMoteurName);
					FL_NeedValidation = true;
					Debug("fl_needvalidation=true");
				}
				else
				{

					SetMoteurLed(__LED_VERTE__);
					SetControlLed(__LED_VERTE__);
					FL_NeedValidation = false;
					Debug("fl_needvalidation=false");

				}
			}
		}


		/// <summary>
		/// The maximum values are read from myMIBL only once, while the current data is read on
		/// every call. An NP_DATA of 0 means factory settings (list index 0). Otherwise, a motor
		/// that Find_MotorDB cannot locate (−1) selects "Manual Settings", and a found one selects
		/// idx + 1.
		/// </summary>
		void Set_PanelParamMotor()
		{
			if (!f_SetMaxParamMvt_IsDone)
			{
				_ParamMotor.Np_Max = myMIBL[DaldeTia.MIBL._L.NP_MAX];
				_ParamMotor.R_Max = myMIBL[DaldeTia.MIBL._L.RESISTANCE_MAX];
				_ParamMotor.L_Max = myMIBL[DaldeTia.MIBL._L.L_MAX];
				_ParamMotor.J_Max = myMIBL[DaldeTia.MIBL._L.J_MAX];
				_ParamMotor.K_Max = myMIBL[DaldeTia.MIBL._L.K_em_MAX];
				_ParamMotor.Jc_Max = myMIBL[DaldeTia.MIBL._L.Jc_MAX];
				f_SetMaxParamMvt_IsDone = true;
			}

			_ParamMotor.Np_Data = myMIBL[DaldeTia.MIBL._L.NP_DATA];
			_ParamMotor.R_Data = myMIBL[DaldeTia.MIBL._L.RESISTANCE_DATA];
			_ParamMotor.L_Data = myMIBL[DaldeTia.MIBL._L.L_DATA];
			_ParamMotor.J_Data = myMIBL[DaldeTia.MIBL._L.J_DATA];
			_ParamMotor.K_Data = myMIBL[DaldeTia.MIBL._L.K_em_DATA];
			_ParamMotor.Jc_Data = myMIBL[DaldeTia.MIBL._L.Jc_DATA];

			DebugParamMotor();

			if (_ParamMotor.Np_Data == 0)
			{
				cb_motor.SelectedIndex = 0;
				Mibl_ItemMotor = 0;
				Visual(_VisuelAction_._ParamMoteur_IsFactory);
			}
			else
			{
				{  // check if current motor is in database
					int idx = Find_MotorDB();
					if (idx == -1)
					{
						cb_motor.SelectedIndex = cb_motor.FindStringExact("Manual Settings");
						Mibl_ItemMotor = cb_motor.SelectedIndex;
						Visual(_VisuelAction_._ParamMoteur_IsManual);
					}
					else
					{
						cb_motor.SelectedIndex = idx + 1;
						Mibl_ItemMotor = idx + 1;
						Visual(_VisuelAction_._ParamMoteur_IsMoteur);
					}
				}
			}
		}

		/// <summary>
		/// The up-down values are truncated to int and copied into both _ParamMotor and myMIBL.
		/// Nothing is written to the device here; ApplyModification_Event writes the CFG group
		/// afterwards.
		/// </summary>
		void UpDate_PanelParamMotor()
		{
			_ParamMotor.Np_Data = (int)ud_npP.Value;
			_ParamMotor.R_Data = (int)ud_R.Value;
			_ParamMotor.L_Data = (int)ud_L.Value;
			_ParamMotor.J_Data = (int)ud_J.Value;
			_ParamMotor.K_Data = (int)ud_K.Value;
			_ParamMotor.Jc_Data = (int)ud_Jc.Value;

			myMIBL[DaldeTia.MIBL._L.NP_DATA] = _ParamMotor.Np_Data;
			myMIBL[DaldeTia.MIBL._L.RESISTANCE_DATA] = _ParamMotor.R_Data;
			myMIBL[DaldeTia.MIBL._L.L_DATA] = _ParamMotor.L_Data;
			myMIBL[DaldeTia.MIBL._L.J_DATA] = _ParamMotor.J_Data;
			myMIBL[DaldeTia.MIBL._L.K_em_DATA] = _ParamMotor.K_Data;
			myMIBL[DaldeTia.MIBL._L.Jc_DATA] = _ParamMotor.Jc_Data;
		}


	}
}
