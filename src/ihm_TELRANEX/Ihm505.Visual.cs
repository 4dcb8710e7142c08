/*
 * Runs the visual side of the main form. It draws the analog command transfer curve on Grille with
 * LigneAxe and Main_Trace, choosing the shape from a device code. It handles the offset-setting
 * panel: opening it, packing Offset_Pos, Offset_Neg, Gain and Hysteresis into the MODE and
 * ANALOG_R22 register images, and checking for unapplied values on exit. Suivi is the periodic
 * tick. It turns auto-selection requests into a driver validation, scans the STA group and counts
 * ticks per tab through GestionPage. The Visual overloads update controls for each _VisuelAction_
 * value and share one lazily created ConfirmWarningForm in CwF.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DaldeTia;
using static DaldeTia.MIBL;

namespace ihm_TELRANEX
{
  public partial class Ihm505: Form
  {
    /// <summary>
    /// Sets the grid range, then picks a curve from the code: codes 0x11900/0x21900 give the
    /// single-offset line, 0x11901/0x21901 the signed ramp, and the four 0x?200? codes the
    /// dual-offset curve with hysteresis and gain. Any other code only sets the range.
    /// </summary>
    private void
      Draw(int _CuCob15)
    {
      // try to fix some visuel depending on the MIBL version

      Grille.Range(GLB_rgX, GLB_rgY);

      // Grille.Range is called before this switch, so it runs even when no case matches and
      // nothing is drawn.
      switch (_CuCob15)
      {
        case 0x11900:
        case 0x21900:
          DrawFor0x__1900(Offset_Pos);
          break;
        case 0x11901:
        case 0x21901:
          DrawFor0x__1901(Offset_Pos);
          break;
        case 0x12000:
        case 0x12001:
        case 0x22000:
        case 0x22001:
          DrawFor0x022001(Offset_Neg,
                          Offset_Pos,
                          Hysteresis,
                          Gain);
          break;
      }
    }
    /// <summary>
    /// Traces three points as (x, y) pairs from right to left. With offset 100 these are (255,155),
    /// (100,1) and (0,1): the trace is flat at 1 up to x=offset, then rises to 255-offset at x=255.
    /// </summary>
    private void
      DrawFor0x__1900(int _offset)
    {

      Main_Trace.Begin(255.0f,
                       255 - _offset);
      Main_Trace.Add(_offset,1.0f);
      Main_Trace.End(0.0f,1.0f);
      Main_Trace.Draw(
        true);
    }
    /// <summary>
    /// Draws the zero axis across x 0..255, then one three-point trace chosen by comparing the
    /// offset with 128. The three conditions are exclusive, so exactly one trace is built before
    /// Draw.
    /// </summary>
    private void
      DrawFor0x__1901(int _offset)
    {
      LigneAxe.Begin(0,0);
      LigneAxe.End(255,0);
      LigneAxe.Draw(true);

      // At 128 the ramp is centred: (0,-255) through (128,0) up to (255,255).
      if(_offset == 128)
      {      
        Main_Trace.Begin(0.0f ,-255.0f);
        Main_Trace.Add(128,0.0f);
        Main_Trace.End(255.0f,255.0f);
      }

      if(_offset < 128) // -127 -> 127
      {
        // Offset 100 gives (0,-200), then (228,255), then flat to (255,255). Offset 0 gives (0,0),
        // (128,255).
        Main_Trace.Begin(0.0f, -2*_offset);
        Main_Trace.Add(128 + _offset, 255.0f);
        Main_Trace.End(255.0f, 255.0f);
      }

      if(_offset > 128) // 129 -> 255
      {
        // Offset 200 stays at -255 until x=72, then climbs to (255,110), because (255-200)*2 =
        // 110.
        Main_Trace.Begin(0.0f,-255);
        Main_Trace.Add(_offset - 128,-255);
        Main_Trace.End(255,(255 - _offset) * 2);
      }

      Main_Trace.Draw(true);
    }
    /// <summary>
    /// Draws the dual-offset transfer curve. The negative ramp leaves the axis at x=_offNeg and the
    /// positive one at x=_offPos, each starting with a step of height hyspourcent and rising with
    /// slope _gain. Four exclusive cases depend on whether _offNeg is 0 and whether _offPos is 255;
    /// each builds one trace and draws it once.
    /// </summary>
    private void
      DrawFor0x022001(int _offNeg,
                      int _offPos,
                      int _hys_Pour100,
                      float _gain)
    {
      // calc the hyst aera
      
      LigneAxe.Begin(0,0);
      LigneAxe.End(255,0);
      LigneAxe.Draw(true);   
      
      // Converts the percentage to 0..255 counts with the same rounding that Apply writes to
      // ANA_HYST. 10 % gives 25.5, which Math.Round takes to the even value 26; 50 % gives 127.5,
      // which becomes 128.
      int hyspourcent =
        (int)System.Math.Round(_hys_Pour100 * 255.0f / 100.0f);
      
      // DeltaX is the horizontal run each ramp needs to climb from the hysteresis step to full
      // scale. With hyspourcent 26 and gain 2 it is (255-26)/2 = 114.5.
      float DeltaX = (255.0f - hyspourcent * 1.0f) / _gain;

      // clear case
      if((_offNeg != 0) && (_offPos != 255))
      {
        // for negative side
        float depasse = (float)_offNeg * 1.0f - DeltaX;

        // depasse is the x where the negative ramp would hit -255. With _offNeg 100 and DeltaX
        // 114.5 it is -14.5, so the ramp is cut at x=0 at -(100*2+26) = -226. With _offNeg 150 it
        // is 35.5: the trace stays flat at -255 up to x=35.5, then climbs to the step at x=150.
        if(depasse < 0)
        {
          // the negative curve have reach 0
          float NewOffsetNEG = (_offNeg * 1.0f) * _gain + hyspourcent;
          // In this case the negative side uses only Begin and Add, so the trace stays open and
          // the positive side below continues the same polyline before the single Draw.
          Main_Trace.Begin(0,NewOffsetNEG * -1);
          Main_Trace.Add(_offNeg,-hyspourcent);
          Main_Trace.Add(_offNeg,0);
          Main_Trace.Add(_offNeg,0);
        }
        else
        {
          Main_Trace.Begin(0,-255);
          Main_Trace.Add(depasse , -255.0f);
          Main_Trace.Add(_offNeg ,-hyspourcent);
          Main_Trace.Add(_offNeg ,  0);
        }

        // for positive side
        depasse = DeltaX + (_offPos * 1.0f);

        // depasse is the x where the positive ramp reaches 255. With _offPos 200 and DeltaX 114.5
        // it is 314.5, past the edge, so the trace ends at x=255 at (255-200)*2+26 = 136. With
        // _offPos 120 it is 234.5, and the trace saturates there and runs flat to 255.
        if(depasse > 255.0f)
        {
          // the positive curve have reach 255
          float NewOffsetPos = ((255.0f - _offPos * 1.0f) * _gain) + hyspourcent;
          Main_Trace.Add(_offPos,   0);
          Main_Trace.Add(_offPos,hyspourcent);
          Main_Trace.End(255,NewOffsetPos);
        }
        else
        {
          Main_Trace.Add(_offPos,             0);
          Main_Trace.Add(_offPos,hyspourcent);
          Main_Trace.Add(depasse,  255);
          Main_Trace.End(255,255);
        }

        Main_Trace.Draw(true);
      }

      // posneg case 
      if((_offNeg != 0) && (_offPos == 255))
      {
        // for negative side
        float depasse = (float)_offNeg * 1.0f - DeltaX;

        // Here the positive offset sits at full scale, so the negative side is built as above and
        // the trace is closed along the axis at (255,0).
        if(depasse < 0)
        {
          // the negative curve have reach 0
          float NewOffsetNEG = (_offNeg * 1.0f) * _gain + hyspourcent;
          Main_Trace.Begin(0,NewOffsetNEG * -1);
          Main_Trace.Add(_offNeg,-hyspourcent);
          Main_Trace.Add(_offNeg, 0);
          Main_Trace.End(_offPos,0);
        }
        else
        {
          Main_Trace.Begin(0,-255);
          Main_Trace.Add(depasse , -255);
          Main_Trace.Add(_offNeg,-hyspourcent);
          Main_Trace.Add(_offNeg , 0);
          Main_Trace.End(_offPos,0);
        }
        Main_Trace.Draw(true);
    }

      // neglpos case
      if((_offNeg == 0) && (_offPos != 255))
      {
        // for positive side
        float depasse = DeltaX + _offPos * 1.0f;

        // Here the negative offset is 0, so the trace starts at the origin, stays on the axis up
        // to _offPos, and then follows the positive ramp exactly as in the first case.
        if(depasse > 255.0f)
        {
          // the positive curve have reach 255
          float NewOffsetPos = ((255 - _offPos * 1.0f)* _gain) + hyspourcent;
          Main_Trace.Begin(_offNeg,0);
          Main_Trace.Add(_offPos,  0);
          Main_Trace.Add(_offPos,hyspourcent);
          Main_Trace.End(255,NewOffsetPos);
        }
        else
        {
          Main_Trace.Begin(_offNeg,0);
          Main_Trace.Add(_offPos,0);
          Main_Trace.Add(_offPos,hyspourcent);
          Main_Trace.Add(depasse,255);
          Main_Trace.End(255,255);
        }
        Main_Trace.Draw(true);
      }

      // Both offsets sit at their limits, so only a flat line on the axis from 0 to 255 is drawn.
      if((_offNeg == 0) && (_offPos == 255))
      {
        Main_Trace.Begin(_offNeg,0);
        Main_Trace.End(_offPos,0);
        Main_Trace.Draw(true);
      }
    }
    private void
    DisplayRegistre()
    {
    }
    /// <summary>
    /// Each button handler ignores its sender and arguments and calls the matching parameterless
    /// ReglageOffset_ method.
    /// </summary>
    private void
      bn_ReglageOffset_Open(object sender, EventArgs e)
    {
      ReglageOffset_Open();
    }
    private void
      bn_ReglageOffset_Apply(object sender, EventArgs e)
    {
      ReglageOffset_Apply();
    }
    private void
      bn_ReglageOffset_Exit(object sender, EventArgs e)
    {
      ReglageOffset_Exit();
    }
    private void
    ReglageOffset_Open()
    {
      // FL_ReglageOffset is held false while the tab control is swapped for the offset panel and
      // ReglageOffset_Start runs. It becomes true only after that call returns.
      FL_ReglageOffset = false;
      // Hide tabcontrol
      TabCtrl.Visible = false;
      // Show Offset setting form
      p_ReglageOffset.Visible = true;
      p_ReglageOffset.Dock = DockStyle.Fill;

      // The signed or absolute mode comes from the cached myMIBL value, not from a fresh device
      // read, and is passed to ReglageOffset_Start together with WhoIam.WhoIam.
      int curmode = myMIBL[_L.SIGNED_nABS];

      ReglageOffset_Start(WhoIam.WhoIam,curmode);
      FL_ReglageOffset = true;

    }
    /// <summary>
    /// Builds register images from the cached MODE and ANALOG_R22 values and overwrites only the
    /// offset, gain, hysteresis and limit fields, located by their formats. It stores each packed
    /// "R0" word back in the cache and then writes both registers to the device.
    /// </summary>
    private void
    ReglageOffset_Apply()
    {
      miResData resdata = new miResData((uint)myMIBL[_L.MODE]);
      miResData anadata = new miResData((uint)myMIBL[_L.ANALOG_R22]);
      
      resdata[myMIBL.Get_Format(_L.ANA_OFFSET)] = Offset_Pos;
      // Gain is stored as (Gain-1)*4 truncated. Gain 2.0 gives 4 and gain 1.25 gives 1; gain 1.3
      // gives 1.2, which also truncates to 1.
      anadata[myMIBL.Get_Format(_L.ANA_GAIN)]   = (int)((Gain - 1.0f) * 4);
      anadata[myMIBL.Get_Format(_L.ANA_HYST)]   = (int)Math.Round((float)Hysteresis * 255 / 100);
      anadata[myMIBL.Get_Format(_L.ANA_NEG)]    = Offset_Neg;
      anadata[myMIBL.Get_Format(_L.ANA_POS)]    = Offset_Pos;

      // The cache is updated before Write, and ReglageOffset_Exit compares against these cached
      // values. After an Apply, Exit therefore finds no difference and closes without asking.
      myMIBL[_L.MODE] = resdata["R0"];
      myMIBL[_L.ANALOG_R22] = anadata["R0"];

      myMIBL.Write(_L.MODE, resdata);
      myMIBL.Write(_L.ANALOG_R22, anadata);
    }
      /// <summary>
      /// Decides from CuCob15 whether one offset or the dual set must be checked; codes not listed
      /// keep the dual default. It then compares the panel values with the cached register fields,
      /// using the same encodings as Apply.
      /// </summary>
      private void
      ReglageOffset_Exit()
    {
      bool fl_dualmode = true;

      switch(CuCob15)
      {
        // need one offset
        case 0x11900: 
        case 0x11901:
        case 0x21900:
        case 0x21901:
          fl_dualmode = false;

          break; 
        // dual offset
        case 0x12000:
        case 0x12001:
        case 0x22000:
        case 0x22001:
          fl_dualmode = true;
          break;
      }

      // Any mismatched field clears FL_Isok, and a single mismatch is enough to trigger the
      // confirmation dialog.
      bool FL_Isok = true;

      if(fl_dualmode == true)
      {
        miResData anadata = new miResData((uint)myMIBL[_L.ANALOG_R22]);
    
        // This uses the same (Gain - 1) * 4 encoding as Apply.
        if(anadata[myMIBL.Get_Format(_L.ANA_GAIN)] != (int)((Gain - 1.0f) * 4))
        {
          FL_Isok = false;
        }

        if(anadata[myMIBL.Get_Format(_L.ANA_HYST)] != (int)Math.Round((float)Hysteresis * 255 / 100))
        {
          FL_Isok = false;
        }
 
        if(anadata[myMIBL.Get_Format(_L.ANA_NEG)] != Offset_Neg)
        {
          FL_Isok = false;
        }

        if(anadata[myMIBL.Get_Format(_L.ANA_POS)] != Offset_Pos)
        {
          FL_Isok = false;
        }
      }
      else
      {
        miResData resdata = new miResData((uint)myMIBL[_L.MODE]);

        if(resdata[myMIBL.Get_Format(_L.ANA_OFFSET)] != Offset_Pos)
        {
          FL_Isok = false;
        }
      }

      // f_YesOrNo is preset to true, so with no mismatch the panel closes without a dialog. When
      // the dialog runs, answering No sets it false and the offset panel stays open; a result
      // other than Yes or No leaves the preset value in place.
      f_YesOrNo = true;

      // Validation needed
      if(FL_Isok== false)
        Visual(_VisuelAction_._YesOrNo, _OFFSET_YESorNO_);

      if(f_YesOrNo == true)
      {
          FL_ReglageOffset = false;
          // Show tabcontrol
          TabCtrl.Visible = true;

          // Hide Offset setting form
          p_ReglageOffset.Visible = false;
      }
    }
    /// <summary>
    /// Periodic tick for the main form. The timer is stopped for the whole body and restarted at
    /// the end. Scans, modal dialogs and Application.DoEvents inside Visual cannot re-enter Suivi
    /// while it runs, and the 750 ms interval is counted from the end of each pass.
    /// </summary>
    private void
    Suivi()
    {

      Timer_Suivi.Stop();
      Timer_Suivi.Interval = 750;

      // optimisation
      if(FL_SelectionAutoIsRunning)
      {
        FL_SelectionAutoIsRunning = false;
        Call(_Action_._DriverValidation);
      }

      // selection automatique demandé !
      if(FL_AskForSelectionAuto)
      {
        FL_AskForSelectionAuto = false;
        FL_SelectionAutoIsRunning = true;
      }

      // gestion du mode limité
      if(f_SignalModeIsLimited)
      {
        // Glb_PageControl holds the counts from earlier ticks, since GestionPage runs at the end.
        // Limited mode is therefore signaled only after the control tab has stayed selected for at
        // least two consecutive ticks.
        if(Glb_PageControl > 1)
        {
          f_SignalModeIsLimited = false;
          f_SignalModeIsSignaled  = true;
        }
      }

      // animation mode 
      Visual(_VisuelAction_._AnimMODEAPPLY, FL_Anim_bnModeApply);

      // visual des grandeurs  si _S_U_P Suivi Autorisé
      if(FL_SuiviAutorise == true)
      {
        // Lost communication shows the warning once and revokes FL_SuiviAutorise, so later ticks
        // skip the whole follow-up block until something sets it again.
        if(FL_ComLost == true)
        {
          Visual(_VisuelAction_._ConfirmWarningView,_LOSTCOM_);
          FL_SuiviAutorise = false;
        }

        if(FL_ComLost == false)
        {
          FLGLB_InSuivi = true;
          myMIBL.Scan (GroupeList.STA);
        }

        // FL_ComLost is tested again after the scan, so the STA display is skipped whenever the
        // flag is true at that point.
        if(FL_ComLost == false)
        {
          Visual(_VisuelAction_._DisplaySTA);
          f_FirstDispaySTA_IsDone = true;
        }

        // The switch to the motor tab happens once; clearing the flag stops the user's later tab
        // choices from being overridden.
        if(FL_IsAutoSelectionPossible)
        {
          // select Motor Tab
          TabCtrl.SelectedIndex = __TABCTRL_IS_MOTEUR__;
          FL_IsAutoSelectionPossible = false;
        }
      }

      Timer_Suivi.Start();
      GestionPage(TabCtrl.SelectedIndex);
    }

    /// <summary>
    /// Counts consecutive ticks on the selected tab and resets the other two counters. Three ticks
    /// on the control tab leave Glb_PageControl at 3; switching to the driver tab resets it to 0.
    /// Indices outside 0..2 leave all counters unchanged.
    /// </summary>
    private void
    GestionPage(int _index)
    {
      if(_index == 0) // page driver
      {
        Glb_PageMoteur  =  0;
        Glb_PageControl =  0;
        Glb_PageDriver ++;
      }
      if(_index == 1)  // page moteur
      {
        Glb_PageMoteur  ++;
        Glb_PageControl =  0;
        Glb_PageDriver  =  0;
      }
      if(_index == 2) // page control
      {          
        Glb_PageMoteur   = 0;
        Glb_PageControl ++;
        Glb_PageDriver   = 0;
      }
    }

    /// <summary>
    /// Convenience overloads: a bool becomes 1 or 0, and a missing value becomes 0, before reaching
    /// the int dispatcher.
    /// </summary>
    private void
      Visual(_VisuelAction_ _whatToDo, bool _info)
    {
      Visual(_whatToDo, _info ? 1:0);
    }
    private void
      Visual(_VisuelAction_ _whatToDo)
    {
      Visual(_whatToDo, 0);
    }
    /// <summary>
    /// Main dispatcher of display actions; _info selects a variant or message inside some actions.
    /// It ends with Application.DoEvents, which processes pending window messages so that changes
    /// are painted before control returns to the caller.
    /// </summary>
    private void
      Visual(_VisuelAction_ whatTodo, int _info)
    {

      switch(whatTodo)
      {
        case _VisuelAction_._SelectDone:
          SetDriverLed(__LED_VERTE__);
          bn_Validation_D.Enabled = false;
          FL_ViewNewSCan          = false;
          break;         
        // Prepares the scan animation: StepProgressBar bounces pgb_Value between 0 and 19 and
        // renders it in ll_Scananim.
        case _VisuelAction_._StartFindDriver:
          pgb_Maximun             = 19;
          pgb_Value               = 0;
          pgb_UpDown              = true;
          Txt_DriverSelected.Text = "....??....";
          bn_Scan.Enabled         = false;
          ll_Scananim.Text        = "";
          ll_Scananim.Visible     = true;
          bn_SearchStop.Visible   = true;
          bn_Validation_D.Enabled = false;

          break;
        case _VisuelAction_._ScanStep:
          StepProgressBar();
          break;
        case _VisuelAction_._Scan_PortFound:
          // A found port turns the LED green and allows validation only when an item is selected;
          // otherwise the LED is yellow and validation stays off.
          if(ItemSelected == true)
          {
            SetDriverLed(__LED_VERTE__);
            bn_Validation_D.Enabled  = true;
          }
          else
          {
            SetDriverLed(__LED_JAUNE__);
            bn_Validation_D.Enabled  = false;
          }
          break;          
        case _VisuelAction_._ScanAllIsDone:
          bn_Scan.Enabled       = true;
          ll_Scananim.Visible   = false;
          bn_SearchStop.Visible = false;

          // With exactly one driver found it is selected automatically, and _ScanSelect enables
          // validation only if FL_ViewNewSCan is set. With several, the user is prompted and
          // auto-selection is disabled; with none, the text set at scan start stays.
          if(lb_Select.Items.Count == 1) // exemple encore éconnu
          {
            Txt_DriverSelected.Text = (string)lb_Select.Items[0];
            Visual(_VisuelAction_._ScanSelect);

            // prendre la validation
            if(bn_Validation_D.Enabled == true)
            {
              // Sélect in progress
              // Allow automatic selection 
              // to the "Motor" tabulation
              if(FL_IsAutoSelectionPossible == true)
              {
                // Driver IsWellSelected
                FL_AskForSelectionAuto = true;
              }
            }

          }
          else
          {
            if(lb_Select.Items.Count > 0)
            {
              Txt_DriverSelected.Text = "Select a driver in the list";
              FL_IsAutoSelectionPossible = false;
            }
          }
          break; 

        case _VisuelAction_._ScanSelect:
          if(FL_ViewNewSCan == true)
          {
            bn_Validation_D.Enabled = true;
          }
          break;  
        case _VisuelAction_._DialogPannel_View:
          // The Tag always holds the action for the next click: after showing the panel it holds
          // _HIDE_ with "<<", and after hiding it holds _VIEW_ with ">>".
          lb_ViewHideDlgPanel.Tag  = _HIDE_;
          lb_ViewHideDlgPanel.Text = "<<";
          my_DialView.View         = true;
          break;
        case _VisuelAction_._DialogPannel_Hide:
          lb_ViewHideDlgPanel.Tag  = _VIEW_;
          lb_ViewHideDlgPanel.Text = ">>";
          my_DialView.View         = false;
          break;
        case _VisuelAction_._ToggleColorMoteurName:
          // TextMotor is a string, so this call reaches the string overload, which redraws the
          // motor name in orange. The string overload's own _ToggleColorMoteurName case does
          // nothing.
          Visual(_VisuelAction_._DisplayMoteurModNext, TextMotor);
          break;
        // Numeric command mode: analog displays are greyed, the enable panel is shown, and the
        // offset-setting button and the signed/absolute choice are hidden. FL_Need1stSuivi is
        // raised.
        case _VisuelAction_._DigitalInputON:  // 0 cmd
          // couleur des afficheurs
          l_AfficheurDIR_CMD.BackColor = Color.DarkGray;
          l_AffANA_IN.BackColor        = Color.DarkGray;
          l_TitreANA_IN.ForeColor      = Color.DarkGray;
          l_TitreDIR_CMD.ForeColor     = Color.DarkGray;
          p_Enable.Enabled             = true;
          p_Enable.Visible             = true;
          bn_ReglageOffset.Visible     = false;
          
          CdeNum_VisuAna.Mode          = MiCdeNumVisuAna.MDC.numeric;
          p_ContainerNUM.Visible       = true;
          FL_Need1stSuivi              = true;
          // mode indépendent
          p_Signed_nAbs.Enabled        = false;
          p_Signed_nAbs.Visible        = false;


          break;  
        case _VisuelAction_._DigitalInputOFF:  // 0 num
          // _info 1 selects the 0..5 V display; any other value selects -5..+5 V.
          bool isAbsolute              = (_info == 1);
          // couleur des afficheurs
          l_AfficheurDIR_CMD.BackColor = Color.Black;
          l_AffANA_IN.BackColor        = Color.Black;
          l_TitreANA_IN.ForeColor      = Color.Black;
          l_TitreDIR_CMD.ForeColor     = Color.Black;
          p_Enable.Enabled             = false;
          p_Enable.Visible             = false; 
          bn_ReglageOffset.Visible     = true;
          CdeNum_VisuAna.Mode          = isAbsolute ? 
                                         MiCdeNumVisuAna.MDC.ana_____0V_pos5V:
                                         MiCdeNumVisuAna.MDC.ana__neg5V_pos5V;
          p_Signed_nAbs.Enabled        = true;
          p_Signed_nAbs.Visible        = true;
          break;  
        case _VisuelAction_._UpDown_OFF:
          ud_npP.Enabled = ud_R.Enabled = ud_J.Enabled = ud_L.Enabled = ud_K.Enabled = ud_Jc.Enabled = false;
          break;
        case _VisuelAction_._Updown_ON:
          ud_npP.Enabled = ud_R.Enabled = ud_J.Enabled = ud_L.Enabled = ud_K.Enabled = ud_Jc.Enabled = true;
          break;
         
#region gestions des info panel
        case _VisuelAction_._HidePanelInfo:
          p_infoDriver.Visible  = false;
          p_infoMoteur.Visible  = false;
          p_InfoControle.Visible = false;
          break;
        case _VisuelAction_._ShowPanelInfo:
        {
          // The motor panel is the default when the selected tab matches none of the three
          // constants.
          Panel   targetPanel = p_infoMoteur;
          Label   targetlabel = lb_infoMoteur;

          switch(TabCtrl.SelectedIndex)
          {
          case __TABCTRL_IS_DRIVER__: targetPanel = p_infoDriver; targetlabel = lb_infoDriver;break;     
          case __TABCTRL_IS_MOTEUR__: targetPanel = p_infoMoteur; targetlabel = lb_infoMoteur;break;
          case __TABCTRL_IS_CONTROL__: targetPanel = p_InfoControle; targetlabel = lb_ctrl;break;
          }

          targetPanel.Width  = 535;
          targetPanel.Height = 85;
          // positionner le texte
          targetlabel.Top    = 30;
          targetlabel.Left   = 80;
          // positioner le panneau
          targetPanel.Left   = TabCtrl.Width/2 - targetPanel.Width/2;
          targetPanel.Top    = TabCtrl.Height/2 - targetPanel.Height/2;
          //visualiser le panneau 
          targetPanel.Visible = true;

          bool fl_Dforme      = false;
          string temps       = string.Empty;
          switch (_info)
          {
            case _SEARCHDRIVERTELRANEX_:
              temps = "Searching for a MIBL0505 driver"; // "Recherche carte Driver MIBL"
              break;
            case _READTELRANEX_:
              temps = "Reading settings";                // "Lecture des données" 
              break;
            case _ALEALIGNEUSB_:
              temps = "(??) Check connection";           // "(??) Vérifiez les connections"
              break;
            case _UPDATETELRANEX_:
              temps = "MIBL0505 driver update";          //"Mise à jour carte Driver MIBL"
              break; 
            case _NEEDVALIDATION_:
              if(CwF == null)
                CwF = new ConfirmWarningForm("titre");

              fl_Dforme          = true;
              CwF.Texte          = "Needed to validate changes made"; //"Validation des modifications obligatoire";
              break;
          } 
          // An _info with no case leaves temps empty, so the label is cleared. _NEEDVALIDATION_
          // shows the modal dialog instead of changing the label.
          if(fl_Dforme == false)
            targetlabel.Text = temps;
          else
          {
            if (CwF.ShowDialog() == DialogResult.OK)
            {
              // système non - modal
              CwF.Hide();
            }
          }
        }
        break;
        // CwF is created on first use and reused by every later message. Each case sets its text,
        // and an _info with no case shows no dialog.
        case _VisuelAction_._ConfirmWarningView:
          bool fl_ConfirmWarningView = false;
          switch(_info)
          {
            case _NEEDVALIDATION_:
              if(CwF == null)
                CwF = new ConfirmWarningForm("titre");

              fl_ConfirmWarningView      = true;
              CwF.Texte                  = " La Validation des modifications est obligatoire";
              break;
            case _LOSTCOM_:
              if(CwF == null)
                CwF = new ConfirmWarningForm("titre");

              fl_ConfirmWarningView = true;
              CwF.Texte                  = "Perte du dialogue avec la carte Driver MIBL Vérifiez les connections puis relancez une recherche Driver";
              break;
            case _NEEDCOM_:
              if(CwF == null)
                CwF = new ConfirmWarningForm("titre");

              fl_ConfirmWarningView      = true;
              CwF.Texte                  = "Opération impossible :\r\npas de carte Driver sélectionnée ";
              break;
            case _MODEFAILED_:
              if(CwF == null)
                CwF = new ConfirmWarningForm("titre");

              fl_ConfirmWarningView      = true;
              CwF.Texte                  = "\r\n??!! Configuration erronnée  :\r\n" ;
              break;
            case _TOOBADREAD_:
              if(CwF == null)
                  CwF = new ConfirmWarningForm("titre");

              fl_ConfirmWarningView      = true;
              CwF.Texte                  = "!!??cette carte MIBL est inexploitable "+
                                           ":\r\nTrop d'erreur de communication "+
                                           " :\r\n___contactez votre dealer local___";
              CwF.YesNo                  = true;

              break;
            case _LIMITED_MODE_:
              if(CwF == null)
                  CwF = new ConfirmWarningForm("titre");

              fl_ConfirmWarningView      = true;
              CwF.Texte                  = "Motor control mode is limited :\r\n"+
                                           "This is designed after a Factory Setting :\r\n"+
                                           "-->Select a motor on the [MOTOR] page";
             
              break;


            }

          if(fl_ConfirmWarningView)
            if(CwF.ShowDialog() == DialogResult.OK)
            {
              // système non - modal
              CwF.Hide();
            }
          
          break;
        // f_YesOrNo is changed only for a Yes or No result, so callers must preset it.
        // ReglageOffset_Exit presets it to true.
        case _VisuelAction_._YesOrNo:
          bool fl_yesOrNo = false;

          switch (_info)
          {
            case _OFFSET_YESorNO_:
              if (CwF == null)
                CwF = new ConfirmWarningForm("titre");

              fl_yesOrNo = true;
              CwF.Texte = " APPLY  not done  !!  Confirm  EXIT ";
              CwF.YesNo = true;
              break;
          }
          if (fl_yesOrNo)
          {
            DialogResult result = CwF.ShowDialog();
            if (result == DialogResult.Yes)
            {
              f_YesOrNo = true;
            }
            if (result == DialogResult.No)
            {
              // système non - modal
              f_YesOrNo = false;
            }

            CwF.Hide();
          }
          break;
#endregion
          case _VisuelAction_._DisplaySTA:
            Gestion_des_Suivis();
            break;
          case _VisuelAction_._VisuON:
          // Each _info value picks one status indicator and sets its text and colour; unlisted
          // values change nothing.
          switch(_info)
          {
            case __ONOFF__DIRECTION_CMD: // sta_dio
              l_AfficheurDIR_CMD.Text      = "off";
              l_AfficheurDIR_CMD.BackColor = Color.Bisque;
              break;
            case __ONOFF__ENERGY_CMD: // sta_swp
              label14.Text                 = "on";
              label14.BackColor            = Color.LimeGreen;
              break;
            case __ONOFF__ENERGY_MOT: // sta_swn
              label16.Text                 = "on";
              label16.BackColor            = Color.LimeGreen;
              break;
            case __ONOFF__STOP_IN: // sta_brk
              label32.Text                 = "on";
              label32.BackColor            = Color.LimeGreen;
              break;
          }
            break;
          case _VisuelAction_._VisuOFF:
          switch(_info)
          {
            case __ONOFF__DIRECTION_CMD: // sta_dio
              l_AfficheurDIR_CMD.Text      = "on";
              l_AfficheurDIR_CMD.BackColor = Color.Aquamarine;
              break;
            case __ONOFF__ENERGY_CMD: // sta_swp
              label14.Text                 = "off";
              label14.BackColor            = Color.Red;
              break;
            case __ONOFF__ENERGY_MOT: // sta_swn
              label16.Text                 = "off";
              label16.BackColor            = Color.Red;
              break;
            case __ONOFF__STOP_IN: // sta_brk
            label32.Text                   = "off";
            label32.BackColor              = Color.Red;
              break;
          }
            break;
#region changement unité
          case _VisuelAction_._Toggle_UnitPosition:
            // Values 0, 1 and 2 pick the position caption, and any other value keeps the current
            // caption. The value shows ". . ." until the next reading.
            if(_info == 0)
            {
              lb_Position.Text = "Position cod.";
            }
            if(_info == 1)
            {
              lb_Position.Text = "Position mot.";
            }
            if(_info == 2)
            {
              lb_Position.Text = "Position hall";
            }                                    

            Position.Text    = ". . .";
            break;
          case _VisuelAction_._Toggle_UnitVitesse:
            lb_Vitesse.Text   = (_info == 1) ? 
                                "Speed (rpm)" : 
                                "Speed (rd/s)";            

            Vitesse.Text      = ". . .";
            break;
          case _VisuelAction_._SetDirPol:
            // 1 shows "N" on aquamarine; every other value shows "I" on bisque.
            switch (_info)        // true => NEG
            {
                case 1:
                  lro_dirpol.Text      = "N";
                  lro_dirpol.BackColor = Color.Aquamarine;
                  lro_dirpol.ForeColor = Color.Black;
                  break;
                default:            // false => POS
                  lro_dirpol.Text      = "I";
                  lro_dirpol.BackColor = Color.Bisque;
                  lro_dirpol.ForeColor = Color.Black;
                  break;
            }
            break;
#endregion
          case _VisuelAction_._AnimMODEAPPLY:
            // Blinks the warning: each call with 1 increments the counter, and the label is
            // visible on even counts while the apply button is visible. Called once per Suivi
            // tick, it toggles every 750 ms; with 0 it is hidden.
            if(_info == 1)
            {
              cpt_AnimApply ++;

              if((bn_Mode_Apply.Visible == true) && (cpt_AnimApply % 2 == 0))
              {
                l_Warming2.Visible = true;
              }
              else
              {
                  l_Warming2.Visible = false;
              }
            }
            else
            {
              if(l_Warming2.Visible == true)
              {
                  l_Warming2.Visible = false;
              }
            }
            break;           
          case _VisuelAction_._AnimMODELIMITED:
            // Same blink scheme as the apply warning, driven by Cpt_AnimModeLimited and gb_ModeFct
            // visibility.
            if (_info == 1)
            {
              Cpt_AnimModeLimited++;

              if ((gb_ModeFct.Visible == true) && (Cpt_AnimModeLimited % 2 == 0))
              {
                  l_warningLimitedMode.Visible = true;
              }
              else
              {
                  l_warningLimitedMode.Visible = false;
              }
            }
            else
            {
              if (l_warningLimitedMode.Visible == true)
              {
                  l_warningLimitedMode.Visible = false;
              }
            }
            break;
          case _VisuelAction_._ParamMoteur_IsMoteur:
            SetMoteurLed(__LED_VERTE__);
            SetControlLed(__LED_VERTE__);
            break; 
          case _VisuelAction_._ParamMoteur_IsManual:
            SetMoteurLed(__LED_VERTPALE__);
            SetControlLed(__LED_VERTE__);
            break;        
          case _VisuelAction_._ParamMoteur_IsFactory:
            SetMoteurLed(__LED_JAUNE__);
            SetControlLed(__LED_JAUNE__);
            break;

          case _VisuelAction_._WarningReglageUsine_OFF_:
            L_WarningReglageUsine.Visible = false;
            break;
          case _VisuelAction_._WarningReglageUsine_ON_:
            L_WarningReglageUsine.Visible = true;
            break;
      }
      Application.DoEvents();
    }
    /// <summary>
    /// Labels both direction buttons: the selected one shows _info and the other shows 7 - _info.
    /// _info 5 with _nominal true gives "Nominal (5)" and "Reverse (2)" and checks the nominal
    /// button.
    /// </summary>
    private void
      Visual(_VisuelAction_ whatToDo, int _info, bool _nominal)
    {
      switch(whatToDo)
      {
        case _VisuelAction_._DisplayHSP:
          if(_nominal)
          {
            rb_hsp_nominal.Text = string.Format(
              string.Format("Nominal ({0,1})", _info));

            rb_hsp_reverse.Text = string.Format(
              string.Format("Reverse ({0,1})", (7 - _info))); 

            rb_hsp_nominal.Checked = true;
          }
          else
          {
            rb_hsp_reverse.Text = string.Format(
              string.Format("Reverse ({0,1})", _info));

            rb_hsp_nominal.Text = string.Format(
              string.Format("Nominal ({0,1})", (7 - _info))); 

            rb_hsp_reverse.Checked = true;
          }
          break;
      }
    }
    private void
      Visual(_VisuelAction_ _whatToDo, string _info)
    {
      switch(_whatToDo)
      {
        case _VisuelAction_._DisplaySerial:
          lb_SerialNumber.Text  = "s/n " + _info ;
          break;
        case _VisuelAction_._DisplayMoteur:
          TextMotor            = _info;
          lb_InfoMotor.ForeColor = Color.White;
          // The motor name is prefixed with a marker for Status_DB from Status_DB_Prefix. White
          // marks the normal display and orange the _DisplayMoteurModNext display.
          lb_InfoMotor.Text    = Status_DB_Prefix(Status_DB) + 
                                       TextMotor;
          break;
        case _VisuelAction_._DisplayMoteurModNext:
          TextMotor            = _info;
          lb_InfoMotor.ForeColor = Color.Orange;
          lb_InfoMotor.Text    = Status_DB_Prefix(Status_DB) + 
                                       TextMotor;
          break;
        case _VisuelAction_._DisplayVcc:
          Vcc_value.Text       = _info;
          break;
        case _VisuelAction_._ToggleColorMoteurName:
            {  } 
          break;
      } 
    }
    private string
      Status_DB_Prefix(int Status)
    {
      // __DB_is_APPFAILED__ has its own marker. Any status not handled here shows the "[ i ]" prefix.
      if(Status == __DB_is_FILE__)
        return "[ f ] ";
      else if(Status == __DB_is_FILEFAILED__)
        return "[!] ";
      else if(Status == __DB_is_APPFAILED__)
        return "[i!] ";
      return "[ i ] ";
    }
    /// <summary>
    /// The LED setters map to fixed tab indices: 0 driver, 1 motor, 2 control. The port LED is the
    /// driver LED.
    /// </summary>
    private void
      SetPortLed(int _imageIndex)
    {
      SetDriverLed(_imageIndex);
    }
    private void
      SetDriverLed(int _imageIndex)
    {
      SetTabCtrl_Led(0,_imageIndex);
    }
    private void
      SetMoteurLed(int _imageIndex)
    {
      SetTabCtrl_Led(1,_imageIndex);
    }
    private void
      SetControlLed(int _imageIndex)
    {
      SetTabCtrl_Led(2,_imageIndex);
    }
    /// <summary>
    /// Indices outside the image list are ignored. The led_ fields keep the current index per tab,
    /// and TabCtrl is invalidated only when a value changes, so repeated calls with the same index
    /// request no repaint.
    /// </summary>
    private void
      SetTabCtrl_Led(int _tabctrl, int _imageIndex)
    {

      if (_imageIndex >= 0 & _imageIndex < my_image.Images.Count)
      {
        switch(_tabctrl)
        {
          case 2:
            if (led_control != _imageIndex)
            {
              led_control = _imageIndex;
              TabCtrl.Invalidate();
            }
            break;
          case 1:
            if (led_moteur != _imageIndex)
            {
              led_moteur = _imageIndex;
              TabCtrl.Invalidate();
            }
            break;
          case 0:
            if (led_driver != _imageIndex)
            {
              led_driver = _imageIndex;
              TabCtrl.Invalidate();
            }
            break;
        }
      }
    }
    /// <summary>
    /// Shows pgb_Value copies of one character, then steps the value. With a maximum of 19 it goes
    /// 0, 1, ... 19, 18, ... 0 and reverses at each end. The text is built before the step, so the
    /// first call shows an empty string.
    /// </summary>
    private void
      StepProgressBar()
    {
      ll_Scananim.Text = new string((char)0xf03d,pgb_Value);

      if(pgb_UpDown == true)
      {
        pgb_Value ++;
        if(pgb_Value == pgb_Maximun)
        {
          pgb_UpDown = false;
        }
      }
      else
      {
        pgb_Value --; 
        if(pgb_Value == 0)
        {
          pgb_UpDown = true;
        }
      }
    }
    private void
      FirstVisuel()
    {
      // The default height of p_mode is recorded before any later layout changes.
      h_PanelModeDefaut = p_mode.Height;
   
      // Mise en place du Data Dialog
      // Mise en place du Data Dialog
      lb_ViewHideDlgPanel.Tag = _VIEW_;
      lb_ViewHideDlgPanel.Text = ">>";

      // init
      bn_Validation_D.Tag     = 1;

      l_Unite_Jm.Text         = "(x0.01 g.cm²)";
      label24.Text            = "(x0.01 g.cm²)";
      l_Unite_R.Text          = "(x0.01 Ω)";

      toolTip1.SetToolTip(ud_J, "Inertie ramenée au rotor  en g.cm²");
      toolTip1.SetToolTip(ud_R, "Résistance entre deux phases moteur en Ω");

      lb_Url_Internet.Text    = "🌐 daldetia";
      Create_TheDefautViewVer();

      bn_Data_RW.Top        =505;
      // bn_Data_RW is placed 505 from the top and right-aligned 5 pixels inside tb_PageControl.
      bn_Data_RW.Left         = tb_PageControl.Left +
                                tb_PageControl.Width - 
                                bn_Data_RW.Width-5; 
    }

    #region enume
    private enum CtrlMode
    {
      Ctrl_U,
      Ctrl_I,
      Ctrl_S,
      last
    }
    /// <summary>
    /// Mirrors the header of the Windows device-change broadcast structure: three 32-bit fields in
    /// declared order.
    /// </summary>
    private struct DEV_BROADCAST_HDR
    {
      internal uint dbch_size;
      internal uint dbch_devicetype;
      internal uint dbch_reserved;
    }
    #endregion
    /// <summary>
    /// Each quantity is held as a maximum and a current value, in pairs.
    /// </summary>
    public struct LesCtrls
    {
      public int U_Max;
      public int U_Data;
      public int I_Max;
      public int I_Data;
      public int V_Max;
      public int V_Data;

      public int AccU_Max;
      public int AccU_Data;
      public int AccI_Max;
      public int AccI_Data;
      public int AccV_Max;
      public int AccV_Data;
      public int Ctrl;
    }
    private struct LesParamMotor
    {
      public int Np_Max;
      public int Np_Data;
      public int R_Max;
      public int R_Data;
      public int L_Max;
      public int L_Data;
      public int J_Max;
      public int J_Data;
      public int K_Max;
      public int K_Data;
      public int Jc_Max;
      public int Jc_Data;
    }
    /// <summary>
    /// Actions passed to Call; _last is placed after the real actions.
    /// </summary>
    private enum _Action_
    {
      _DriverValidation,
      _CancelAllAboutDriver,
      _DialogView,
      _DialogHide,

      _ScanCTE,
      _ScanCFG,
      _NextActionIsScanCFG,
      _RefreshDataIHM,
      _Nothing,
      _InitCom,
      _CloseCom,
      _CdeNumInput_DisplaySetting,
      _NeedValidation_UserChoice_,
      _last
    }
    /// <summary>
    /// Each Visual overload handles its own subset of these values. A value outside that subset
    /// changes nothing; in the int overload only the DoEvents call still runs.
    /// </summary>
    private enum _VisuelAction_
    {
      _noLed_,
      _LedRouge_,
      _LedJaune_,
      _ledVerte_,
      _Scan_PortFound,
      _InfoPort,
      _SelectDone,
      _StartFindDriver,
      _ScanAllIsDone,
      _ScanStep,
      _ScanSelect,
      _DialogPannel_View,
      _DialogPannel_Hide,
      _PrgBarInit,
      _PrgBarStep,
      _PrgBarClose,
      _ShowPanelInfo,
      _HidePanelInfo,
      _ConfirmWarningView,
      _YesOrNo,
      _DisplayMoteurModNext,
      _DisplayMoteur,
      _ToggleColorMoteurName,
      _DisplaySerial,
      _DisplaySTA,
      _DigitalInputON,
      _DigitalInputOFF,
      _DisplayHSP,
      _VisuON,
      _VisuOFF,
      _DisplayVcc,
      _StandartMode,
      _Toggle_UnitPosition,
      _Toggle_UnitVitesse,
      _SetDirPol,                        // SWITCH
      _AnimMODEAPPLY,
      _AnimMODELIMITED,
      _ParamMoteur_IsMoteur,
      _ParamMoteur_IsManual,
      _ParamMoteur_IsFactory,
      _WarningReglageUsine_OFF_,         // Func VMI  OFF
      _WarningReglageUsine_ON_,          // Fnet VMI  ON
      _UpDown_OFF,
      _Updown_ON,
      _last_
    }
  }
}
