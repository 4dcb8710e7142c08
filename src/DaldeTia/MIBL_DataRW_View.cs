/*
 * Hosts four bordered panels and, on first display, gives each to a Mibl_Register_RW editor
 * created with its own number. Editors report through Notify_From_RegistersRW, which turns their
 * codes into parent delegate calls for debug text, register writes and register reads. A read
 * result goes into the Data of each editor whose WhoIam equals the register. A user close only
 * stops scanning and hides the form, so View can show it again.
 */
using System;
using System.Windows.Forms;
using DaldeTia.MIBL_Reg_RW;
using System.ComponentModel;


namespace DaldeTia
{
    public class MIBL_DataRW_View : System.Windows.Forms.Form
    {
        public delegate int Notify_IhmMIBL(int WhatToDo, int Data_1, int data_2, string Texte);
        /// <summary>
        /// Entries stay null until the form is first shown, so loops over the array skip null
        /// entries.
        /// </summary>
        Mibl_Register_RW[] All_TheAddOn;
        private Panel p_RW_1;
        private Panel p_RW_3;
        private Panel p_RW_2;
        private Panel p_RW_4;
        Notify_IhmMIBL my_ParentNotify;

        public MIBL_DataRW_View(Notify_IhmMIBL ptr)
        {
            
            All_TheAddOn = new Mibl_Register_RW[4];
            // AskParent_ methods call this delegate directly, so it must not be null.
            my_ParentNotify = ptr;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.p_RW_4 = new System.Windows.Forms.Panel();
            this.p_RW_3 = new System.Windows.Forms.Panel();
            this.p_RW_2 = new System.Windows.Forms.Panel();
            this.p_RW_1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            this.p_RW_4.BackColor = System.Drawing.SystemColors.Control;
            this.p_RW_4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.p_RW_4.Location = new System.Drawing.Point(4, 276);
            this.p_RW_4.Name = "p_RW_4";
            this.p_RW_4.Size = new System.Drawing.Size(786, 80);
            this.p_RW_4.TabIndex = 4;
            this.p_RW_3.BackColor = System.Drawing.SystemColors.Control;
            this.p_RW_3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.p_RW_3.Location = new System.Drawing.Point(4, 188);
            this.p_RW_3.Name = "p_RW_3";
            this.p_RW_3.Size = new System.Drawing.Size(786, 80);
            this.p_RW_3.TabIndex = 3;
            this.p_RW_2.BackColor = System.Drawing.SystemColors.Control;
            this.p_RW_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.p_RW_2.Location = new System.Drawing.Point(4, 100);
            this.p_RW_2.Name = "p_RW_2";
            this.p_RW_2.Size = new System.Drawing.Size(786, 80);
            this.p_RW_2.TabIndex = 2;
            this.p_RW_1.BackColor = System.Drawing.SystemColors.Control;
            this.p_RW_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.p_RW_1.Location = new System.Drawing.Point(4, 12);
            this.p_RW_1.Name = "p_RW_1";
            this.p_RW_1.Size = new System.Drawing.Size(786, 80);
            this.p_RW_1.TabIndex = 1;
            this.ClientSize = new System.Drawing.Size(948, 364);
            this.Controls.Add(this.p_RW_4);
            this.Controls.Add(this.p_RW_3);
            this.Controls.Add(this.p_RW_1);
            this.Controls.Add(this.p_RW_2);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataRW_View";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "MIBL registers Read /Write";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.DataRW_View_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DataRW_View_FormClosing);
            this.Shown += new System.EventHandler(this.DataRW_View_Shown);
            this.ResumeLayout(false);           
        }


        void AskParent_Debug(string Texte)
        {
            my_ParentNotify(22017, 0, 0, Texte);
        }
        void AskParent_WriteReg(int reg_, int data_)
        {
            my_ParentNotify(22018, reg_, data_, "");
        }
        int AskParent_ReadReg(int reg_)
        {

            // The parent's return value is taken as the register's current content.
            return my_ParentNotify(22019, reg_, 0, "");
        }
 
        private void DataRW_View_Shown(object sender, EventArgs e)
        {
            ToDo_AfterFirstView();
        }

        private void DataRW_View_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling a user close keeps the editors alive for a later View(true); other close
            // reasons let the form close.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                All_Inactif();
                this.Visible = false;
                e.Cancel = true;
            }
        }

        private void DataRW_View_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Cancelling stops the form from entering context-help mode.
            e.Cancel = true;
        }


        /// <summary>
        /// View(false) stops scanning before hiding; View(true) only shows the form.
        /// </summary>
        public void View(bool State)
        {
            if (!State)
            {
                All_Inactif();
            }
            this.Visible = State;
        }

        /// <summary>
        /// Shown fires only on first display, and the form is hidden rather than closed, so the
        /// editors are created once.
        /// </summary>
        void ToDo_AfterFirstView()
        {
            All_TheAddOn[0] = new Mibl_Register_RW(p_RW_1, Notify_From_RegistersRW, 65);
            All_TheAddOn[1] = new Mibl_Register_RW(p_RW_2, Notify_From_RegistersRW, 81);
            All_TheAddOn[2] = new Mibl_Register_RW(p_RW_3, Notify_From_RegistersRW, 88);
            All_TheAddOn[3] = new Mibl_Register_RW(p_RW_4, Notify_From_RegistersRW, 89);
        }

        void All_Inactif()
        {
            
            foreach (Mibl_Register_RW m in All_TheAddOn)
            {
                if (m != null)
                    m.NoScan();
            }
        }
       

        void Notify_From_RegistersRW(int WhatToDo_, int theReg_, int theData_, string theTexte_)
        {
      
            // The checks are separate ifs, so a code matching none of them does nothing.
            if (WhatToDo_ == 25369)
            {
                AskParent_Debug( theTexte_);
            }

            if (WhatToDo_ == 6499)
            {
                // X2 formats the register as two hex digits, e.g. 81 becomes 0x51.
                AskParent_Debug("I am reg N° 0x" + theReg_.ToString("X2"));

            }


            if (WhatToDo_ == 8228)
            {
                AskParent_Debug("Send Reg = 0x" + theReg_.ToString("X2") + "  Data = 0x" + theData_.ToString("X8"));
                AskParent_WriteReg(theReg_, theData_);
                // Reading back right after the write lets the editors show the value the parent
                // returns.
                Notify_From_RegistersRW(9248, theReg_, 0, "");
            }

            if (WhatToDo_ == 9248)
            {
                AskParent_Debug("Ask value:Reg 0x" + theReg_.ToString("X2"));
                int temp = AskParent_ReadReg(theReg_);
                // Each editor with a matching WhoIam gets the value, so two editors on one
                // register would both update.
                foreach (Mibl_Register_RW m in All_TheAddOn)
                {
                    if (m != null)
                    {
                        if (m.WhoIam == theReg_)
                        {
                            m.Data = temp;
                        }
                    }
                }                
            }

         }
        
        

    }


}
