/*
 * Maps the named items of a motor-driver board onto a table of text descriptors, keeps their
 * values in a shared array of miResData words, and reads and writes them through the send, result
 * and debug functions handed to the constructor. The constructor parses ItemDescripteur once per
 * _L member into per-group element lists and a Repartiteur whose entry i belongs to item i. BIT
 * items then borrow the Data slot of the R0 item at their address, and STA items that follow an R0
 * item at the same address share its slot. Scan sends read commands per group and stores the
 * answers in Data, and the indexers decode or set a slot using the item's format name. Write and
 * Write_Groupe turn slots back into write commands whose syntax depends on the driver chosen at
 * construction. ScanBrut reads addresses 00 to FF into BinaireBrut from whatever Set last stored.
 */
namespace DaldeTia
{
    using System;
    using System.Collections.Generic;

    // "R41"   STA_STATUS ETAT ETAT
    // "R3C"   CTE_CMD_NUM  PROBLEME KPIWBIT
    //  Count /  CmdNum  / BIT GROUP (L_N_B_) bit groupé par index

    public class MIBL
    {
        public event EventHandler<ScanNotificationEventArgs> ScanNotification;
        protected virtual void OnScanNotification(ScanNotificationEventArgs e)
        {
            // Copying the delegate to a local first means that a handler removed on another thread
            // between the null check and the call cannot leave a null to invoke.
            EventHandler<ScanNotificationEventArgs> handler = ScanNotification;
            handler?.Invoke(this, e);
        }


        // ==========================================================================
        public enum DriverListe
        {
            /// <summary>
            /// The constructor turns TELRANEX into DriverIs__MIBL0505 and MIP0505 into
            /// DriverIs__MIP0505S1. Those two flags choose the command syntax and whether AdresseT
            /// adds a board prefix.
            /// </summary>
            TELRANEX,    // standard
            MIP0505,    // for old firmWare able to support MAP mecanism
            last
        }

        /// <summary>
        /// Format names are matched as text against the third descriptor field and stored as their
        /// numeric value in IndexTraitement. ASCII, dYMD, XYZr and _4CHARS are 0 to 3 and decode as
        /// text; B00 to B31 are 4 to 35, Q7 to Q0 are 36 to 43, O3 to O0 are 44 to 47, W1 is 48, W0
        /// is 49, R0 is 50 and S0 is 51. A Bnn value minus B00 gives its bit position, for example
        /// B28 is 32 - 4 = 28.
        /// </summary>
        public enum FormatList
        {
            ASCII,
            dYMD,
            XYZr,
            _4CHARS,
            B00,
            B01,
            B02,
            B03,
            B04,
            B05,
            B06,
            B07,
            B08,
            B09,
            B10,
            B11,
            B12,
            B13,
            B14,
            B15,
            B16,
            B17,
            B18,
            B19,
            B20,
            B21,
            B22,
            B23,
            B24,
            B25,
            B26,
            B27,
            B28,
            B29,
            B30,
            B31,
            Q7,
            Q6,
            Q5,
            Q4,
            Q3,
            Q2,
            Q1,
            Q0,
            O3,
            O2,
            O1,
            O0,
            W1,
            W0,
            R0,
            S0,
            last
        }

        /// <summary>
        /// Group names are matched against the first descriptor field and kept as IndexGroupe, for
        /// example STA is 2. Only CTE, CFG, STA, BIT and DEF get an element list. IHM, RST and DBG
        /// items get a Repartiteur entry that no indexer or scan resolves to an element. BRUT only
        /// selects ScanBrut in Scan.
        /// </summary>
        public enum GroupeList
        {
            CTE, CFG, STA, BIT, DEF, IHM, RST, DBG, // acces depuis la carte midibusdriver
            ALL, // FullDebug == Detail non materiel de toute les definitions de MIBL
            BRUT,// dans ce contexte le ASCCI de Get_Data doit etre un bin (peut être utilisé avec du texte)
            last
        }


        public const int __RST__ONLY_RESTART_ = 0x13579BDF;
        public const int __RST_RAZ_ALLPARAM_ = 0x1A2B3C4D;
        public const int __RST_RAZ_ALLPARAM_NOT_ENDUSER = 0x1A2B3C4E;


        public delegate void PtrDebug(string _leTexte);
        /// <summary>
        /// Send drops the bool that this delegate returns.
        /// </summary>
        public delegate bool PtrDialSend(string _theCommand);
        /// <summary>
        /// Scan_Groupe passes ResultCmde by ref and copies it into Data only when this delegate
        /// returns false.
        /// </summary>
        public delegate bool PtrResult(ref string _retour);

        /// <summary>
        /// The delegates stored below are invoked without a null check, so the constructor must
        /// receive non-null send, result and debug functions or the first Send or Debug throws.
        /// </summary>
        // externe access to Dial Functions
        private PtrDialSend _theSendPtr;
        // externe acces to Dial Result
        private PtrResult _theResultPtr;
        // externel acess to debug display function
        private PtrDebug _theDebugPtr;

        // driver type
        bool DriverIs__MIBL0505 = false;
        bool DriverIs__MIP0505S1 = false;

        private ScanNotificationEventArgs _scanNotificationdata;

        // ==========================================================================

        // les groupes stockent les index pour activer les objets 
        private const int GRPTOPIC = 0; // more generic
        private const int CMDETOPIC = 1; // more specific to MIBL family
        private const int TRAITEMENTTOPIC = 2; // link with TraitementList

        // ==========================================================================

        private const bool INFO_IS_NUM = true;
        /// <summary>
        /// MIBL's own this[_L, bool] ignores the value; the bool type alone picks the text
        /// overload, as in this[_L.PRODUCT, INFO_IS_TEXT].
        /// </summary>
        private const bool INFO_IS_TEXT = false;

        private bool ACCES_IS_NUM = true;
        private int ACCES_IS_ALPHA = 1963;
        /// <summary>
        /// Splits a descriptor into group, address and format. For example "STA |22  | O3 " gives
        /// "STA ", "22  " and " O3 ", which the Get_ helpers trim before use.
        /// </summary>
        private char[] SeparateurDescripteur = { '|' };
        /// <summary>
        /// Starts at 1, so GetCmde yields real addresses before IsMe runs. IsMe then sets it to the
        /// board's W0 value or to 0, and 0 makes FindVersion return "ERREUR".
        /// </summary>
        private int IndiceMapping_ = 1;
        /// <summary>
        /// Prefix of every read command: address "22" gives "R22", and under MIP0505 with Adresse 7
        /// the scans send "07R22".
        /// </summary>
        private string __READ_COMMANDE__ = "R";


        // ==========================================================================
        // Driver whoAmi
        private const ushort __WHO_I_AM__ = 245;

        // ==========================================================================
        // pour le scan
        //
        private miResData MiDataForScan;

        // --------------------------------------------------------------------------
        // Data servant au mecanisme de ScanUpDate
        private miResData[] Data;

        /// <summary>
        /// FormatList names in value order, so LesTraitements[IndexTraitement] turns a stored
        /// format back into the name the miResData indexers take; for example 50 gives "R0".
        /// </summary>
        private string[] LesTraitements;

        // ==========================================================================
        // les listes STA, BIT, CFG, CTE, DEF ou seront "stock" les donnees 
        // utilisées pour les 3 phases SCAN,WRITE,DEBUG

        private List<Element> cte_LIST;
        private List<Element> cfg_LIST;
        private List<Element> sta_LIST;
        private List<Element> bit_LIST;
        private List<Element> def_LIST;

        // ==========================================================================
        private List<Elt_Repartiteur> Repartiteur;

        // ==========================================================================
        // save on argument of UseIt
        private int _Adresse;

        /// <summary>
        /// Each member's numeric value indexes both ItemDescripteur and Repartiteur, so member n
        /// must be described by descriptor string n, and adding a member means inserting its
        /// descriptor at the same position. The name loops skip last, whose value is IndexMax and
        /// is the fallback of Get_ItemIndex.
        /// </summary>
        public enum _L
        {
            MAP_VERSION,   // x
            ID,            // x
            REV,
            PRODUCT,       // x
            MANUFACTURING,    // x
            REFCUIVRE,
            SERIAL,
            DATE_CODE,

            BOOT_VERSION,
            APP_VERSION,
            VERSIONBRUTE,

            OF_1, OF_2, OF_3, CMDE_MISC,
            MODE,

            DIGITAL_INPUT,
            CTRL,
            SIGNED_nABS,


            ANA_OFFSET, ANALOG_R22, ANA_GAIN, ANA_HYST, ANA_POS, ANA_NEG,
            HW_POLARITY, HALL_3_POL, HALL_2_POL, HALL_1_POL, ENERGY_POL, DIRECTION_POL, ANA_IN_POL,
            DEFAULT_MASK, // 1 ,
            INHIB_STOP,   // 2
            INHIB_NO_POWER,   // 4
            INHIB_STOP_ON_UPDATE, // 8
            INHIB_BAD_CONFIGURATION,    // 10
            INHIB_OVERTEMPERATURE,  // 20
            INHIB_OVERCURRENT,  // 40
            INHIB_OVERVOLTAGE,  // 80
            INHIB_UNDERVOLTAGE,  // 100
            INHIB_HALL_STATE,  // 200
            INHIB_HALL_TRANSITION,  // 400


            // valeur partagée entre status et inhibit
            ex_isou, ex_ihs, ex_iht, U_MAX, U_DATA, I_MAX, I_DATA, PEAK_MAX, PEAK_DATA, SPEED_MAX, SPEED_DATA, ACC_U_MAX, ACC_U_DATA, ACC_I_MAX, ACC_I_DATA, ACC_S_MAX, ACC_S_DATA, RESISTANCE_MAX, RESISTANCE_DATA, L_MAX, L_DATA, J_MAX, J_DATA, f_MAX, f_DATA, NP_MAX, NP_DATA, K_em_MAX, K_em_DATA, Jc_MAX, Jc_DATA, I0, I1, S0, S1, TS_I, TS_S, GF_I, GF_S,
            HW_INPUT,

            DEF_OUT,


            // valeur partagée entre hardware input et input
            // valeur partagée entre default output
            HALL_3_IN, HALL_2_IN, HALL_1_IN, STOP_IN, CNSMODE_OutPB0, ENERGY_IN, DIRECTION_IN, ANA_IN,
            // valeur partagée entre input et output
            SUPPLY_VOLTAGE, TEMPERATURE, MOTOR_SPEED, MOTOR_CURRENT, MOTOR_CODEUR, MOTOR_POSITION,
            // valeur partagée entre output et default
            DEFAULT,        // mask 
            DEF_b31, MEM_COMMUNICATION, DEF_b29, MEM_STOP, DEF_b27, DEF_b26, MEM_NO_POWER, MEM_STOP_ON_UPDATE, MEM_VALIM_PH_OFF, MEM_BAD_CONFIGURATION, MEM_OVERTEMPERATURE, MEM_OVERCURRENT, MEM_OVERVOLTAGE, MEM_UNDERVOLTAGE, MEM_HALL_STATE, MEM_HALL_TRANSITION, RESET_ONGOING, COMMUNICATION, DEF_b13, STOP, DEF_b11, DEF_b10, NO_POWER, STOP_ON_UPDATE, VALIM_PH_OFF, BAD_CONFIGURATION, OVERTEMPERATURE, OVERCURRENT, OVERVOLTAGE, UNDERVOLTAGE, HALL_STATE, HALL_TRANSITION, DEFAULT_MIRROR,        // mask 
            NO_POWER_DM, STOP_ON_UPDATE_DM, BAD_CONFIGURATION_DM, OVERTEMPERATURE_DM, OVERCURRENT_DM, OVERVOLTALGE_DM, UNDERVOLTAGE_DM, HALL_STATE_DM, HALL_TRANSITION_DM, STATUS_CMD, DIGITAL_INPUT_CMD, CTRL_CMD, DEFAULT_CMD, ENERGY_CMD, SIGNED_nABS_CMD, DIRECTION_CMD, INPUT_CMD, STATUS_MOTOR, HALL_3_IN_MOT, HALL_2_IN_MOT, HALL_1_IN_MOT, ENERGY_MOT, DIRECTION_MOT,
            PWM, CMD_NUM,

            ENABLE,
            DIRECTION,

            cmdNum_VALUE,
            SHORT_IDENTIFICATION,
            FULL_IDENTIFICATION,
            last
        }

        /// <summary>
        /// Write-only access to BinaireBrut for ScanBrut; an index outside 0 to 0xFF is dropped
        /// without effect.
        /// </summary>
        public int this[int _index]
        {
            set
            {
                if ((_index >= 0) && (_index < 0x100))
                {
                    BinaireBrut[_index] = value;
                }
            }
        }

        /// <summary>
        /// The unused int only gives this overload a distinct signature; the result is the same as
        /// the int indexer's.
        /// </summary>
        public int this[_L _item, int noused]
        {
            get { return this[_item]; }
        }

        /// <summary>
        /// Resolves an item to a number in three steps. The item index selects its Repartiteur
        /// entry, the entry's group and IndexList select an Element, and the Element's IndexData
        /// and format name select and decode a Data word. IHM, RST and DBG items match none of the
        /// lists and give 0.
        /// </summary>
        public int this[_L _item]
        {
            get
            {
                int idxItem;
                Elt_Repartiteur rep;

                idxItem = Get_ItemIndex(_item);
                rep = Repartiteur[idxItem];
                if (rep.IndexItem == idxItem)
                {
                    int idx, grp;
                    Element elt = null;
                    string trt;

                    idx = rep.IndexList;

                    grp = rep.IndexGroupe;
                    if (grp == (int)GroupeList.CTE) elt = cte_LIST[idx];
                    if (grp == (int)GroupeList.CFG) elt = cfg_LIST[idx];
                    if (grp == (int)GroupeList.DEF) elt = def_LIST[idx];
                    if (grp == (int)GroupeList.STA) elt = sta_LIST[idx];
                    if (grp == (int)GroupeList.BIT) elt = bit_LIST[idx];

                    if (elt != null)
                    {
                        // For a BIT item the Data index is the parent R0 slot found by
                        // SearchRefItem and the name is, for example, "B28", so the miResData
                        // indexer decodes that bit's format from the shared word.
                        trt = LesTraitements[elt.IndexTraitement];
                        idx = elt.IndexData;
                        miResData data = Data[idx];

                        return data[trt];
                    }
                }

                return 0;
            }

            // Passes the value to Set on the item's Data slot, which is the same object that items
            // sharing the slot read, such as BIT children or STA items folded onto an R0 parent.
            // BIT items are not resolved here, so setting one changes nothing.
            set
            {
                int idxItem;
                Elt_Repartiteur rep;

                idxItem = Get_ItemIndex(_item);
                rep = Repartiteur[idxItem];
                if (rep.IndexItem == idxItem)
                {
                    int idx, grp;
                    Element elt = null;

                    idx = rep.IndexList;

                    grp = rep.IndexGroupe;
                    if (grp == (int)GroupeList.CTE) elt = cte_LIST[idx];
                    if (grp == (int)GroupeList.CFG) elt = cfg_LIST[idx];
                    if (grp == (int)GroupeList.DEF) elt = def_LIST[idx];
                    if (grp == (int)GroupeList.STA) elt = sta_LIST[idx];

                    if (elt != null)
                    {
                        idx = elt.IndexData;
                        Data[idx].Set((uint)value);
                    }
                }
            }
        }




        /// <summary>
        /// Text counterpart of the int indexer. It decodes with the bool overload of the miResData
        /// indexer and returns "erreur" when the item has no element. BIT items are not resolved
        /// here and also give "erreur".
        /// </summary>
        public string this[_L _item, bool noused]
        {
            get
            {
                int idxItem;
                Elt_Repartiteur rep;

                idxItem = Get_ItemIndex(_item);
                rep = Repartiteur[idxItem];
                if (rep.IndexItem == idxItem)
                {
                    int idx, grp;
                    Element elt = null;
                    string trt;

                    idx = rep.IndexList;

                    grp = rep.IndexGroupe;
                    if (grp == (int)GroupeList.CTE) elt = cte_LIST[idx];
                    if (grp == (int)GroupeList.CFG) elt = cfg_LIST[idx];
                    if (grp == (int)GroupeList.DEF) elt = def_LIST[idx];
                    if (grp == (int)GroupeList.STA) elt = sta_LIST[idx];

                    if (elt != null)
                    {
                        trt = LesTraitements[elt.IndexTraitement];
                        idx = elt.IndexData;
                        miResData data = Data[idx];


                        return data[trt, false];
                    }
                }

                return "erreur";
            }

            // Passes the text to Set on the item's Data slot; BIT, IHM, RST and DBG items are
            // ignored.
            set
            {
                int idxItem;
                Elt_Repartiteur rep;

                idxItem = Get_ItemIndex(_item);
                rep = Repartiteur[idxItem];
                if (rep.IndexItem == idxItem)
                {
                    int idx, grp;
                    Element elt = null;

                    idx = rep.IndexList;

                    grp = rep.IndexGroupe;
                    if (grp == (int)GroupeList.CTE) elt = cte_LIST[idx];
                    if (grp == (int)GroupeList.CFG) elt = cfg_LIST[idx];
                    if (grp == (int)GroupeList.DEF) elt = def_LIST[idx];
                    if (grp == (int)GroupeList.STA) elt = sta_LIST[idx];

                    if (elt != null)
                    {
                        idx = elt.IndexData;
                        Data[idx].Set(value);
                    }
                }
            }
        }


        /// <summary>
        /// Board number, used only by AdresseT under MIP0505. "D2" pads to at least two digits, so
        /// 7 gives "07" and 123 gives "123".
        /// </summary>
        public int Adresse
        {
            get { return (_Adresse); }
            set { _Adresse = value; }
        }

        /// <summary>
        /// Board address prefix for commands: empty for TELRANEX, two decimal digits for MIP0505,
        /// for example Adresse 7 gives "07".
        /// </summary>
        private string AdresseT
        {
            get
            {
                if (DriverIs__MIBL0505)
                {
                    return ("");
                }

                if (DriverIs__MIP0505S1)
                {
                    return (Adresse.ToString("D2"));
                }

                return ("");
            }
        }


        /// <summary>
        /// Value of _L.last, which equals the number of real items because the members are numbered
        /// from 0.
        /// </summary>
        private int GetLast ///pour les boucles
        {
            get { return (IndexMax); }
        }


        // --------------------------------------------------------------------------

        public int Get_ItemIndex(_L _item)
        {
            // Returns the numeric value of an item by formatting it with "D" and parsing the
            // digits, for example OF_2 gives "12" and then 12. If formatting throws, the result
            // stays IndexMax; if the digits do not parse, TryParse leaves 0.
            bool conversion = true;
            string s = string.Empty;
            int val = GetLast; // default index of last
            try
            {
                s = Enum.Format(TypItemList, _item, "D");
            }
            catch
            {
                conversion = false;
            }

            if (conversion)
            {
                int.TryParse(s, out val);
            }
            return (val);
        }

        private string Get_Descripteur(_L _item)
        { return (ItemDescripteur[Get_ItemIndex(_item)]); }

        /// <summary>
        /// Returns the FormatList value of the third field, for example "CTE  | 03 | R0     " gives
        /// "R0" and then 50. A text without a separator, such as the closing "last", gives -1. An
        /// unknown format name makes Enum.Parse throw, which aborts the constructor because
        /// InitStructure calls this for every item.
        /// </summary>
        private int Get_Traitement(string _fulldescripteur)
        {
            // format attendu [idx][  |  Adresse   |    Traitement     |  ]
            // ne tient pas compte des autres racourcis futurs
            string[] sub;
            string s_traitement;
            int val;

            sub = _fulldescripteur.Split(SeparateurDescripteur);
            if (sub.Length == 1) return (-1);
            s_traitement = sub[2].Trim();

            val = -1;
            // Enum.Parse turns the trimmed name into the enum value, Enum.Format with "D" gives
            // its digits, and TryParse reads those digits back as an int.
            if (int.TryParse(Enum.Format(typeof(FormatList), Enum.Parse(typeof(FormatList), s_traitement), "D"), out val))
            {
                return (val);
            }
            else
                return (-1);
        }

        /// <summary>
        /// Same parsing applied to the first field, giving the GroupeList value; for example "STA
        /// | 21 | R0" gives 2. An unknown group name throws from Enum.Parse.
        /// </summary>
        private int Get_Groupe(string _fulldescripteur)
        {
            // format attendu [idx][  |  Adresse   |    Traitement     |  ]
            // ne tient pas compte des autres racourcis futurs
            string[] sub;
            string s_groupe;
            int val;

            sub = _fulldescripteur.Split(SeparateurDescripteur);
            if (sub.Length == 1) return (-1);
            s_groupe = sub[0].Trim();

            val = -1;
            if (int.TryParse(Enum.Format(typeof(GroupeList), Enum.Parse(typeof(GroupeList), s_groupe), "D"), out val))
            {
                return (val);
            }
            else
                return (-1);
        }

        /// <summary>
        /// Returns the trimmed second field; a text without separator, such as FindVersion's
        /// "ERREUR", is returned whole.
        /// </summary>
        private string Get_Adresse(string _fullDescripteur)
        {
            // format attendu [idx][  |  Adresse   |    Traitement     |  ]
            // ne tient pas compte des autres racourcis futurs
            string[] sub;
            string adresse;

            sub = _fullDescripteur.Split(SeparateurDescripteur);
            adresse = sub[sub.Length > 1 ? 1 : 0].Trim();

            return (adresse);
        }


        /// <summary>
        /// Address text of an item; for example SERIAL, described by "CTE  | 03 | R0", gives "03".
        /// </summary>
        public string Get_Adresse(_L _item)
        { return (Get_Adresse(Get_Descripteur(_item))); }

        /// <summary>
        /// Returns the raw third field without checking it against FormatList; for example SERIAL
        /// gives "R0".
        /// </summary>
        public string Get_Format(_L _item)
        {
            string full = ItemDescripteur[Get_ItemIndex(_item)];
            string[] sub;
            string format;

            sub = full.Split(SeparateurDescripteur);
            format = sub[2].Trim();

            return (format);
        }

        /// <summary>
        /// Builds a read command from the address; REV keeps its full descriptor, other items go
        /// through FindVersion, which returns "ERREUR" while IndiceMapping_ is 0: the command is
        /// then "RERREUR", which the board refuses.
        /// </summary>
        public string GetCmde(_L _item)
        {
            string full = Get_Descripteur(_item);
            string tmpfull = full;

            // 9/11/19 add : version handle for REV
            if (_item != _L.REV) tmpfull = FindVersion(full, this.IndiceMapping_);

            // No AdresseT prefix is added here, unlike in the scans; SERIAL gives "R03".
            return (__READ_COMMANDE__ + this.Get_Adresse(tmpfull));

        }

        /// <summary>
        /// Decodes an identification word. When its W1 field equals __WHO_I_AM__ (245), the board
        /// is accepted and its W0 field becomes IndiceMapping_; otherwise IndiceMapping_ drops to
        /// 0, so later GetCmde calls stop yielding addresses.
        /// </summary>
        public bool IsMe(uint _dataIdentification)
        {
            miResData d; bool ident;

            d = new miResData(_dataIdentification);
            ident = (d.W1 == __WHO_I_AM__);
            if (ident)
            {
                IndiceMapping_ = d.W0;
            }
            else
            {
                IndiceMapping_ = 0; // ERROR
            }

            return (ident);
        }

        private void ResetMapping() { IndiceMapping_ = 0; }

        /// <summary>
        /// Only SHORT_IDENTIFICATION is handled; any other value returns null. The product is read
        /// as text and compared with "9245", and the serial is read as an int and padded to eight
        /// digits, so 1234 gives "00001234".
        /// </summary>
        public string GetText(_L whatToDo)
        {
            string ret = null;

            switch (whatToDo)
            {
                case _L.SHORT_IDENTIFICATION:
                    if (this[_L.PRODUCT, INFO_IS_TEXT].CompareTo("9245") == 0)
                    {
                        ret = " MIBL5010 driver brushless   sn " + this[_L.SERIAL].ToString("D08");
                    }
                    else
                    {
                        ret = " code produit inconnu pour identifier une carte ";
                    }

                    break;
            }

            return (ret);
        }


        public void Reset(int _lequel_)
        {
            if (DriverIs__MIP0505S1)
            {
            }
        }

        /// <summary>
        /// Acts only under MIP0505: writes h0 to the address of the DEFAULT descriptor behind the
        /// board prefix. Nothing is sent under TELRANEX.
        /// </summary>
        public void ResetDefaut()
        {
            if (DriverIs__MIP0505S1)
            {
                String cmde;
                cmde = AdresseT + "V" + Get_Adresse(Get_Descripteur(_L.DEFAULT)) + "=h0";//ecriture
                Send(cmde);
            }
        }

        // reset to usine
        public void Write_ResetUsine()
        {
            // Acts only under TELRANEX, where AdresseT is empty, so the fixed command text is sent
            // exactly as written.
            if (DriverIs__MIBL0505)
            {
                string cmde;

                cmde = AdresseT + "W0F1A2B3C4D";
                Send(cmde);
            }
        }

        public void WhereIam()
        {
            string cmde;

            if (DriverIs__MIBL0505)
            {
                cmde = AdresseT + "W0F1D2C3B00";
                Send(cmde);
            }
        }


        /// <summary>
        /// Reads the current value of CMD_NUM through the int indexer, so the word sent is whatever
        /// Scan or a setter last stored. The address 81 is fixed in the command text rather than
        /// taken from a descriptor.
        /// </summary>
        public void Write_CMDNUM()
        {
            if (DriverIs__MIBL0505)
            {
                miResData data = new miResData(((uint)this[_L.CMD_NUM]));
                string cmde;

                cmde = AdresseT + "W81" + data.ASCII;
                Send(cmde);
            }
        }



        /// <summary>
        /// Uses the same two command forms as Write_Groupe but takes the word from the caller
        /// instead of Data. The debug line shows the item name, the data's R0 field and the command
        /// that was built.
        /// </summary>
        public void Write(_L _whatToDo, miResData _data)
        {
            string cmde = string.Empty;

            if (DriverIs__MIBL0505)
            {
                cmde = AdresseT + "W" + Get_Adresse(Get_Descripteur(_whatToDo)) + _data.ASCII;
            }

            if (DriverIs__MIP0505S1)
            {
                cmde = AdresseT + "V" + Get_Adresse(Get_Descripteur(_whatToDo)) + "=h" + _data.ASCII;//ecriture
            }

            Debug($"{Get_ItemName(_whatToDo)} := {_data.R0} ==> {cmde}");
            Send(cmde);
        }

        /// <summary>
        /// Writes the stored Data word of an item; only the TELRANEX driver is handled, and BIT
        /// items never get an element so nothing is sent for them.
        /// </summary>
        public void Write(_L _whatToWrite)
        {
            int idxItem;
            Elt_Repartiteur rep;

            if (DriverIs__MIBL0505)
            {
                idxItem = Get_ItemIndex(_whatToWrite);
                rep = Repartiteur[idxItem];
                if (rep.IndexItem == idxItem)
                {
                    int idx;
                    GroupeList grp;
                    Element elt = null;

                    idx = rep.IndexList;
                    grp = (GroupeList)rep.IndexGroupe;

                    if (grp == GroupeList.CTE) elt = cte_LIST[idx];
                    if (grp == GroupeList.CFG) elt = cfg_LIST[idx];
                    if (grp == GroupeList.DEF) elt = def_LIST[idx];
                    if (grp == GroupeList.STA) elt = sta_LIST[idx];

                    if (elt != null)
                    {

                        miResData data = Data[elt.IndexData];
                        Write(_whatToWrite, data);
                    }
                }
            }
        }

        /// <summary>
        /// The bool returned by the send function is dropped; answers come back through Set or
        /// through the result function.
        /// </summary>
        private void Send(string _cmde)
        {
            _theSendPtr(_cmde);
        }

        // ======================================================================
        private bool GetTypeOfTraitement(_L _item)
        { return (Is_TraitementNumOrAlpha(Get_Traitement(Get_Descripteur(_item)))); }

        /// <summary>
        /// True for every format except the four text formats; an unknown value such as -1 also
        /// counts as numeric. AllData uses this to choose between int and text decoding.
        /// </summary>
        private bool Is_TraitementNumOrAlpha(int _idxTraitement)
        {
            bool ret = true;

            switch ((FormatList)_idxTraitement)
            {
                case FormatList.ASCII:
                case FormatList.dYMD:
                case FormatList.XYZr:
                case FormatList._4CHARS:
                    ret = false; // format texte
                    break;

                default:
                    break;
            }
            return (ret);
        }

        // ======================================================================
        private bool Is_TraitementBit(_L _item)
        {
            // True only for B00 to B31, the formats whose item reads one bit of a shared word.
            int format;
            bool ret;

            format = Get_Traitement(Get_Descripteur(_item));

            ret = false;

            switch ((FormatList)format)
            {
                case FormatList.B00:
                case FormatList.B01:
                case FormatList.B02:
                case FormatList.B03:
                case FormatList.B04:
                case FormatList.B05:
                case FormatList.B06:
                case FormatList.B07:
                case FormatList.B08:
                case FormatList.B09:
                case FormatList.B10:
                case FormatList.B11:
                case FormatList.B12:
                case FormatList.B13:
                case FormatList.B14:
                case FormatList.B15:
                case FormatList.B16:
                case FormatList.B17:
                case FormatList.B18:
                case FormatList.B19:
                case FormatList.B20:
                case FormatList.B21:
                case FormatList.B22:
                case FormatList.B23:
                case FormatList.B24:
                case FormatList.B25:
                case FormatList.B26:
                case FormatList.B27:
                case FormatList.B28:
                case FormatList.B29:
                case FormatList.B30:
                case FormatList.B31:
                    ret = true;
                    break;
            }

            return (ret);
        }


        // ==========================================================================
        // findversion in string
        //
        private string FindVersion(string _fulldecodage, int _indiceMapping)
        {
            // Returns the trimmed part before the first ';'. Descriptors without ';' come back
            // whole, so Get_Adresse still finds the address in them. A mapping of 0 returns
            // "ERREUR" instead.
            char[] separateur = { ';' };

            if (_indiceMapping == 0) return ("ERREUR");

            string[] sub = _fulldecodage.Split(separateur);
            return (sub[0].Trim());
        }

        // ==========================================================================
        // initialisation de la structure
        // ==========================================================================

        // ==========================================================================
        private void InitStructure()
        {
            // Makes two passes over the _L names. The first counts STA, CTE, CFG and DEF items to
            // size Data. The second gives each such item an Element carrying the next Data index
            // and gives every item a Repartiteur entry. BIT elements start at Data index 0 and get
            // their parent slot in Finalise_BITListe, and Optimise_GroupSTA then folds STA runs
            // that share an address.
            int grp;
            string[] listItem;
            _L item;
            int indexItem, idxData;
            string adresse;
            int trt, nbData;
            int idxLargeList = 0;
            string fulld = string.Empty;

            // constitution de la structure à partir de la liste des noms des enums

            // calcul des dimensions de la structure
            nbData = 0;
            // Enum.GetNames returns names in value order, so Repartiteur entries are added in
            // item-index order and entry i belongs to item i.
            listItem = Enum.GetNames(TypItemList);
            foreach (string _name in listItem)
            {
                // The closing member is skipped in both passes, so Repartiteur ends with one entry
                // fewer than there are _L names.
                if (_name.CompareTo("last") != 0)
                {
                    item = (_L)Enum.Parse(typeof(_L), _name);
                    fulld = Get_Descripteur(item);
                    grp = Get_Groupe(fulld);
                    // Only these four groups own a Data slot. BIT items read their parent's slot,
                    // and IHM, RST and DBG items have none.
                    if (grp == (int)GroupeList.STA) nbData++;
                    if (grp == (int)GroupeList.CTE) nbData++;
                    if (grp == (int)GroupeList.CFG) nbData++;
                    if (grp == (int)GroupeList.DEF) nbData++;
                }
            }

            // puis rentrez les donnees
            Data = new miResData[nbData + 1];

            // Data has nbData + 1 entries, and each one is created here, so every index handed out
            // below points to a real object.
            for (uint n = 0; n <= nbData; n++) Data[n] = new miResData(0);

            // et constituez le repartiteur et les (x)listes
            // au passage faire le lien entre data et la (x)liste sur l'index data
            idxData = 0;
            foreach (string _name in listItem)
            {
                if (_name.CompareTo("last") != 0)
                {
                    item = (_L)Enum.Parse(typeof(_L), _name);
                    fulld = Get_Descripteur(item);
                    indexItem = Get_ItemIndex(item);
                    grp = Get_Groupe(fulld);
                    trt = Get_Traitement(fulld);
                    adresse = Get_Adresse(fulld);

                    // Each slot-owning group takes the next Data index through idxData++. With the
                    // current table, MAP_VERSION and ID (DBG) take none, REV takes Data 0 and
                    // PRODUCT takes Data 1.
                    switch ((GroupeList)grp)
                    {
                        case GroupeList.CTE: /// adressage int sur table
                            cte_LIST.Add(new Element(adresse, trt, indexItem, idxData++));
                            idxLargeList = cte_LIST.Count - 1;
                            break;
                        case GroupeList.CFG:
                            cfg_LIST.Add(new Element(adresse, trt, indexItem, idxData++));
                            idxLargeList = cfg_LIST.Count - 1;
                            break;
                        case GroupeList.STA:
                            sta_LIST.Add(new Element(adresse, trt, indexItem, idxData++));
                            idxLargeList = sta_LIST.Count - 1;
                            break;
                        case GroupeList.BIT:   /// adressage dans le tableau de bits
                            // BIT items take no Data slot of their own; the 0 here marks them for
                            // Finalise_BITListe.
                            bit_LIST.Add(new Element(adresse, trt, indexItem, 0));
                            idxLargeList = bit_LIST.Count - 1;
                            break;
                        case GroupeList.DEF:
                            def_LIST.Add(new Element(adresse, trt, indexItem, idxData++));
                            idxLargeList = def_LIST.Count - 1;
                            break;
                        // These items only keep a Repartiteur entry with IndexList 0, which no
                        // lookup reaches because the indexers and scans test only the element-list
                        // groups.
                        case GroupeList.IHM:
                        case GroupeList.RST:
                        case GroupeList.DBG:
                            idxLargeList = 0;
                            trt = 0;
                            break;
                    }

                    // IndexList records the item's position in its own group list, which the
                    // indexers use to fetch its Element.
                    Repartiteur.Add(new Elt_Repartiteur(indexItem, idxLargeList, grp));
                }
            }

            // assez chiant en commande debug
            Finalise_BITListe();
            // ------------------------------------------
            // definition de l'opti de dmde de lecture
            Optimise_GroupSTA(true);
        }

        private void Finalise_BITListe()
        {
            // Replaces each BIT element's placeholder 0 with the Data index of the R0 element at
            // the same address; for example a "26 | B28" bit takes the slot of "26 | R0". A bit
            // with no R0 parent gets -1.
            int idx = 0;
            Debug("TROUVER UN CODAGE DYNAMIQUE POUR LE TRAITEMENT = R0 (50)");
            foreach (Element elem in bit_LIST)
            {
                if (elem.IndexData == 0) // not initialized
                {
                    bit_LIST[idx].IndexData = SearchRefItem(elem.Adresse);
                }

                idx++;
            }
        }



        /// <summary>
        /// One-entry cache for SearchRefItem: consecutive bits at the same address, as laid out in
        /// the table, reuse the previous answer without searching the lists again.
        /// </summary>
        private int LastFound = -1;
        private string LastSearch = "";

        /// <summary>
        /// Searches CTE, CFG, DEF and then STA for the first element whose address text equals the
        /// given one and whose format is R0, and returns that element's Data index.
        /// </summary>
        private int SearchRefItem(string _adresse)
        {
            // poor im  prov only 
            // cette methode doit trouver le parent qui partage la data avec un bit
            // normalement d'apres code de PHOTON c'est le traitement R0

            bool found = false;

            // Returns the cached answer when the address equals the one searched last.
            if (LastSearch.CompareTo(_adresse) == 0)
            { return (LastFound); }

            LastSearch = _adresse;

            if (!found)
            {
                foreach (Element e in cte_LIST)
                {
                    if (e.Adresse.CompareTo(_adresse) == 0)
                    {
                        if (e.IndexTraitement == (int)FormatList.R0)
                        {
                            LastFound = e.IndexData;
                            return (LastFound); // want index data
                        }
                    }
                }

                foreach (Element e in cfg_LIST)
                {
                    if (e.Adresse.CompareTo(_adresse) == 0)
                    {
                        if (e.IndexTraitement == (int)FormatList.R0)
                        {
                            LastFound = e.IndexData;
                            return (LastFound); // want index data
                        }
                    }
                }

                foreach (Element e in def_LIST)
                {
                    if (e.Adresse.CompareTo(_adresse) == 0)
                    {
                        if (e.IndexTraitement == (int)FormatList.R0)
                        {
                            LastFound = e.IndexData;
                            return (LastFound); // want index data
                        }
                    }
                }

                foreach (Element e in sta_LIST)
                {
                    if (e.Adresse.CompareTo(_adresse) == 0)
                    {
                        if (e.IndexTraitement == (int)FormatList.R0)
                        {
                            LastFound = e.IndexData;
                            return (LastFound); // want index data
                        }
                    }
                }
            }

            // not found
            return (-1);
        }


        /// <summary>
        /// Acts only when _onlyfordebug is true, as InitStructure and TestByMN pass; the default
        /// false does nothing. For each R0 STA element, the STA elements right after it with the
        /// same address take its Data index and NeedToRead false, so Scan_Groupe reads that address
        /// once; for example "22 | R0" and the four "22" items after it share one slot. The index
        /// advances only inside the R0 branch, so the walk relies on each STA element being an R0
        /// or in the run right behind one.
        /// </summary>
        private void Optimise_GroupSTA(bool _onlyfordebug = false)
        {
            // on que pour le debug 
            if (_onlyfordebug)
            {
                Display_GroupSTA();

                int mx;
                mx = sta_LIST.Count;

                bool b1, b2;
                b1 = false;
                int i = 0;
                while (!b1)
                {
                    if (i < mx)
                    {
                        Element elt = sta_LIST[i];
                        if (elt.IndexTraitement == (int)FormatList.R0)
                        {
                            string adr; int eData;
                            adr = elt.Adresse;
                            eData = elt.IndexData;

                            b2 = false; i++;
                            while (!b2)
                            {
                                if (i < mx)
                                {
                                    elt = sta_LIST[i];
                                    if (elt.Adresse == adr)
                                    {
                                        elt.IndexData = eData;
                                        elt.NeedToRead = false;
                                        i++;
                                    }
                                    else
                                    {
                                        b2 = true;
                                    }
                                }
                                else
                                { b2 = true; }
                            }
                        }
                    }
                    else
                    {
                        b1 = true;
                    }
                }

                Display_GroupSTA();
            }
        }


        /// <summary>
        /// Logs one line per STA element: its position, address, format value and name, item index
        /// and name, Data index and NeedToRead.
        /// </summary>
        private void Display_GroupSTA()
        {
            int i, mx;
            mx = sta_LIST.Count;
            for (i = 0; i < mx; i++)
            {
                Element elt = sta_LIST[i];
                Debug(string.Format("{0,3} [il={3,3} name= {5,-25} adr={1,2} T={2,2}({6,-10})  DATA={4,3}   NTR= {7}]", i, elt.Adresse, elt.IndexTraitement, elt.IndexItemList, elt.IndexData, (_L)elt.IndexItemList, (FormatList)elt.IndexTraitement, elt.NeedToRead.ToString()));
            }
        }


        // compatibilité ancien code
        public void AllData()
        {
            // phase debug init:structure

            string[] listItem = Enum.GetNames(TypItemList);
            // For each item, sends a read with the board prefix, then logs MiDataForScan decoded
            // by the item's format, as an int for numeric formats or as text for the four text
            // ones. The send function must feed the answer to Set before it returns, or the log
            // shows an older word.
            string[] listTraitement = Enum.GetNames(typeof(FormatList));

            _L item;
            string fulld;
            int grp, trt;
            string adresse;
            string cmde = string.Empty;

            foreach (string _name in listItem)
            {
                if (_name.CompareTo("last") != 0)
                {
                    item = (_L)Enum.Parse(typeof(_L), _name);
                    fulld = Get_Descripteur(item);
                    grp = Get_Groupe(fulld);
                    trt = Get_Traitement(fulld);
                    adresse = Get_Adresse(fulld);

                    // Only IHM items are skipped; DBG and RST items are read like the others.
                    if (grp != (int)GroupeList.IHM) // result non pris en compte
                    {
                        // Uses the raw descriptor address rather than FindVersion, so
                        // IndiceMapping_ plays no part here.
                        cmde = AdresseT + __READ_COMMANDE__ + adresse;
                        Send(cmde);

                        Debug
                            (
                            _name + " := " +
                            (Is_TraitementNumOrAlpha(trt) ? MiDataForScan[listTraitement[trt]].ToString() : MiDataForScan[listTraitement[trt], INFO_IS_TEXT])
                            );
                    }

                }
            }
        }


        public void FullDebug()
        {
            // Logs the whole parsed structure without sending anything. The output covers each
            // item's index, name, descriptor, group and format, the GroupeList and FormatList
            // numbering, the Repartiteur entries, every element list and the Data words as ASCII.
            int q = 0;
            string[] listNames = Enum.GetNames(TypItemList);

            _L item;
            string fulld;
            int grp, trt;
            string adresse;


            int indexItem;

            foreach (string _name in listNames)
            {
                if (_name.CompareTo("last") != 0)
                {
                    item = (_L)Enum.Parse(typeof(_L), _name);
                    fulld = Get_Descripteur(item);

                    indexItem = Get_ItemIndex(item);

                    grp = Get_Groupe(fulld);
                    trt = Get_Traitement(fulld);
                    adresse = Get_Adresse(fulld);

                    Debug(string.Format("{0,3} {1,-25} [{2,-20}] G={3,2}  T={4,2}", indexItem, _name, fulld, grp, trt));
                }
            }

            Debug("les groupes");
            listNames = Enum.GetNames(typeof(GroupeList));
            q = 0;
            foreach (string _name in listNames)
            {
                Debug(string.Format("{0,2}={1}", q++, _name));
            }

            Debug("les traitements");
            listNames = Enum.GetNames(typeof(FormatList));
            q = 0;
            foreach (string _name in listNames)
            {
                Debug(" " + q++ + " = " + _name);
            }

            Debug("le repartiteur  index  ItemList Table Indexdanslatable");
            q = 0;
            foreach (Elt_Repartiteur _elt in Repartiteur)
            {
                Debug(string.Format("{0,3} [il={1,3} Tbl={2} idx={3,2}]", q++, _elt.IndexItem, _elt.IndexGroupe, _elt.IndexList));
            }

            Debug("la liste CTE");
            q = 0;
            foreach (Element elt in cte_LIST)
            {
                Debug(string.Format("{0,3} [il={3,3} name= {5,-25} adr={1,2} T={2,2}({6,-10})  DATA={4,3}]", q++, elt.Adresse, elt.IndexTraitement, elt.IndexItemList, elt.IndexData, (_L)elt.IndexItemList, (FormatList)elt.IndexTraitement));
            }
            Debug("la liste CFG");
            q = 0;
            foreach (Element elt in cfg_LIST)
            {
                Debug(string.Format("{0,3} [il={3,3} name= {5,-25} adr={1,2} T={2,2}({6,-10})  DATA={4,3}]", q++, elt.Adresse, elt.IndexTraitement, elt.IndexItemList, elt.IndexData, (_L)elt.IndexItemList, (FormatList)elt.IndexTraitement));
            }

            Debug("la liste DEF");
            q = 0;
            foreach (Element elt in def_LIST)
            {
                Debug(string.Format("{0,3} [il={3,3} name= {5,-25} adr={1,2} T={2,2}({6,-10})  DATA={4,3}]", q++, elt.Adresse, elt.IndexTraitement, elt.IndexItemList, elt.IndexData, (_L)elt.IndexItemList, (FormatList)elt.IndexTraitement));
            }

            Debug("la liste STA");
            Display_GroupSTA();

            Debug("la liste BIT");
            q = 0;
            foreach (Element elt in bit_LIST)
            {
                Debug(string.Format("  {0,3:N0} : Adr[{1,3:N0}]  Trt[{2,3:N0}]  IL[{3,3:N0}] Dt[{4,3:N0}]", q++, elt.Adresse, elt.IndexTraitement, elt.IndexItemList, elt.IndexData));
            }

            Debug("Detail zone BIT");
            q = 0;
            foreach (Element elt in bit_LIST)
            {
                Debug(string.Format("{0,-25} = 0x{1,2}.{2,-10} data = {3,3} ", (_L)elt.IndexItemList, elt.Adresse, (FormatList)elt.IndexTraitement, elt.IndexData));
            }

            int qd = 0;
            Debug("les Data format miresultData");
            foreach (miResData _d in Data)
            {
                Debug("Data[" + (qd++).ToString("D2") + "]=" + _d.ASCII);
            }
        }

        /// <summary>
        /// Runs the STA fold again and logs the STA list before and after; elements already folded
        /// keep the values they hold.
        /// </summary>
        public void TestByMN()
        {
            Optimise_GroupSTA(true);
        }

        public void UpLoad()
        {
            // Reads all 256 raw addresses through ScanBrut, then logs them as a 16 by 16 hex
            // table: a header of column numbers, then rows prefixed by the row number. For
            // example, address 0x23 appears in row "02", column 3.
            Scan(GroupeList.BRUT);

            string toDebug = string.Empty;

            toDebug = "     ";
            for (int i = 0; i < 0x10; i++)
            {
                toDebug = toDebug + i.ToString("X8") + " ";
            }
            Debug(toDebug);

            toDebug = string.Empty;
            for (int i = 0; i < 0x100; i++)
            {
                if (toDebug.Length == 0)
                {
                    // A new row starts when the buffer is empty, and the row is logged after every
                    // sixteenth value, when i % 16 is 15.
                    toDebug = toDebug + (i / 0x10).ToString("X2") + "  ";
                }

                toDebug = toDebug + " " + BinaireBrut[i].ToString("X8");

                if (i % 0x10 == 0xf)
                {
                    Debug(toDebug);
                    toDebug = string.Empty;
                }
            }
        }



        /// <summary>
        /// Returns the Data index of each run of BIT elements, taking a new entry whenever the
        /// index differs from the previous element's. The -2 start equals neither a real index nor
        /// SearchRefItem's -1, so the first element always opens a run. A repeated index that is
        /// not adjacent appears twice, so 3,3,7,7,3 gives [3,7,3]. The first pass counts the runs
        /// and the second fills them.
        /// </summary>
        public int[] Get_DataBitListe()
        {
            int alloc, eltAdr;
            int[] ret;

            alloc = 0;
            eltAdr = -2;
            foreach (Element elt in bit_LIST)
            {
                if (eltAdr != elt.IndexData)
                {
                    alloc++;
                    eltAdr = elt.IndexData;
                }
            }
            ret = new int[alloc];

            alloc = 0;
            eltAdr = -2;
            foreach (Element elt in bit_LIST)
            {
                if (eltAdr != elt.IndexData)
                {
                    ret[alloc++] = elt.IndexData;
                    eltAdr = elt.IndexData;
                }
            }

            return (ret);
        }

        /// <summary>
        /// Casts any int to _L; a value outside the enum prints as its digits.
        /// </summary>
        public string Get_DataBitName(int _unindex)
        {
            return ((_L)_unindex).ToString();
        }


        /// <summary>
        /// Names the first STA, CFG or CTE item holding this Data index; DEF items are not
        /// searched. After Optimise_GroupSTA several STA items share an index, and the R0 item,
        /// which comes first in its run, is the one named. Returns "unknow?" when nothing matches.
        /// </summary>
        public string Get_Name(int _dataAdr)
        {
            // dqns les bits recup le bon parent
            _L item;

            foreach (Element elt in sta_LIST)
            {
                if (elt.IndexData == _dataAdr)
                {
                    item = (_L)elt.IndexItemList;
                    return (item.ToString());
                }
            }

            foreach (Element elt in cfg_LIST)
            {
                if (elt.IndexData == _dataAdr)
                {
                    item = (_L)elt.IndexItemList;
                    return (item.ToString());
                }
            }

            foreach (Element elt in cte_LIST)
            {
                if (elt.IndexData == _dataAdr)
                {
                    item = (_L)elt.IndexItemList;
                    return (item.ToString());
                }
            }

            return ("unknow?");
        }


        /// <summary>
        /// Same search, returning the item index; it gives 0 when nothing matches, which is also
        /// MAP_VERSION's index.
        /// </summary>
        public int Get_IemListIndex(int _dataAdr)
        {
            // dqns les bits recup le bon parent

            foreach (Element elt in sta_LIST)
            {
                if (elt.IndexData == _dataAdr)
                {
                    return (elt.IndexItemList);
                }
            }

            foreach (Element elt in cfg_LIST)
            {
                if (elt.IndexData == _dataAdr)
                {
                    return (elt.IndexItemList);
                }
            }

            foreach (Element elt in cte_LIST)
            {
                if (elt.IndexData == _dataAdr)
                {
                    return (elt.IndexItemList);
                }
            }

            return (0);
        }

        /// <summary>
        /// Goes through Get_ItemIndex and back, so the name is the one of the item's numeric value.
        /// </summary>
        public string Get_ItemName(_L _item)
        {
            return ((_L)Get_ItemIndex(_item)).ToString();
        }

        /// <summary>
        /// Builds a 32-slot table of the BIT items sharing this Data index, each placed at its bit
        /// position, so a B28 item lands in slot 28. Unused slots stay empty, and a later item with
        /// the same bit overwrites an earlier one.
        /// </summary>
        public string[] Get_DataBitInfo(int _unindex)
        {
            string[] ret = new string[32];
            int bit;

            for (int n = 0; n < 32; n++) ret[n] = "";

            bit = 0;
            foreach (Element elt in bit_LIST)
            {
                if (elt.IndexData == _unindex)
                {
                    bit = elt.IndexTraitement - (int)FormatList.B00;
                    ret[bit] = ((_L)elt.IndexItemList).ToString();
                }
            }

            return (ret);
        }

        /// <summary>
        /// Same table keyed by the address text instead of the Data index, so it also lists bits
        /// whose parent search gave -1.
        /// </summary>
        public string[] Get_DataBitInfo(string _adresse)
        {
            string[] ret = new string[32];
            int bit;

            for (int n = 0; n < 32; n++) ret[n] = "";

            bit = 0;
            foreach (Element elt in bit_LIST)
            {
                if (elt.Adresse.CompareTo(_adresse) == 0)
                {
                    bit = elt.IndexTraitement - (int)FormatList.B00;
                    ret[bit] = ((_L)elt.IndexItemList).ToString();
                }
            }

            return (ret);
        }

        // declaré dans l'objet pour etre vu par toutes les instances des delegues
        private int[] BinaireBrut = new int[0x100];

        // externalisation des definitions pour testeur divers sans ce prendre la tete
        private Type TypItemList = typeof(_L);
        private Type TypFormatList = typeof(MIBL.FormatList);
        private Type TypGroupeList = typeof(MIBL.GroupeList);

        private int IndexMax = 0;
        private int NbElt = 0;

        /// <summary>
        /// Buffer passed by ref to the result function in Scan_Groupe; it keeps the last answer
        /// between calls.
        /// </summary>
        private string ResultCmde = string.Empty;

        // accés au data
        public string[] ItemDescripteur = {
            // MIBL specifique
          "DBG  | " + "00" + " | R0  ", // MAP_VERSION can be converstly use R0 to R3

          "DBG  | " + "00" + " | W1  ", // ID
          "CTE  | " + "00" + " | O0  ", // REV$ (REMARQUE : toujours ²nab ou ²niab ou ²nib ou eventuelle version future)
          "CTE  | " + "01" + " | _4CHARS", // PRODUCT$
          "DBG  | " + "02" + " | _4CHARS", // MANUFACTURING$
          "CTE  | " + "02" + " | O1   ", // REFCUIVRE
          "CTE  | " + "03" + " | R0     ", // SERIAL
          "DBG  | " + "04" + " | dYMD ", // DATE_CODE
            "DBG  | " + "05" + " | XYZr", // BOOTLOADER
          "CTE  | " + "06" + " | XYZr", // VERSION
          "CTE  | " + "06" + " | R0", // VERSIONBRUTE
            "DBG  | " + "08" + " | _4CHARS", // OF_1$
            "DBG  | " + "09" + " | _4CHARS", // OF_2$
            "DBG  | " + "0A" + " | _4CHARS", // OF_3$
          "RST  | " + "0F" + " | R0", // CMDE_MISC

          "STA    | " + "21" + " | R0", // MODE
          "BIT  | " + "21" + " | B28", // DIGITAL_INPUT, postive_hall3Input[2] en fonction du chapitre (miriador ou moteur)
          "CTE  | " + "21" + " | Q6", // CTRL, source commande[2]
          "BIT  | " + "21" + " | B15 ", // SIGNED_nABS 
           "STA  | " + "21" + " | O0  ", // MODE

          "STA   | 22  | R0", // SUPPLY_VOLTAGE
          "STA |22  | O3 ", // TEMPERATURE$
          "STA |22  | O2 ", // MOTOR_SPEED$
          "STA |22  | O1 ", // MOTOR_CURRENT$
          "STA |22  | O0 ", // MOTOR_CODEUR$

          "STA    | 25 | R0", // HW_POLARITY
          "BIT  | 25 | B26", // HALL_3_POL, polarity of Hall3 (in case of 2 signals pilots)
          "BIT  | 25 | B25", // HALL_2_POL, polarity of Hall2
          "BIT  | 25 | B24", // HALL_1_POL, polarity of Hall1
          "BIT  | 25 | B16", // ENERGY_POL, polarity of Energy
          "BIT  | 25 | B08", // DIRECTION_POL, polarity of Direction
          "BIT  | 25 | B00", // ANA_IN_POL, polarity of ANA_IN

          "STA  | 26 | R0", // DEFAULT_MASK
          "BIT  | 26 | B28", // INHIB_STOP
          "BIT  | 26 | B25", // INHIB_NO_POWER
          "BIT  | 26 | B24", // INHIB_STOP_ON_UPDATE
          "BIT  | 26 | B22", // INHIB_BAD_CONFIGURATION
          "BIT  | 26 | B21", // INHIB_OVERTEMPERATURE
          "BIT  | 26 | B20", // INHIB_OVERCURRENT
          "BIT  | 26 | B19", // INHIB_OVERVOLTAGE
          "BIT  | 26 | B18", // INHIB_UNDERVOLTAGE
          "BIT  | 26 | B17", // INHIB_HALL_STATE
          "BIT  | 26 | B16", // INHIB_HALL_TRANSITION
          "BIT  | 26 | B08", // ex_isou
          "BIT  | 26 | B01", // ex_ihs
          "BIT  | 26 | B00", // ex_iht

          "CTE  | 28 | W1", "CFG  | 28 | W0", // PWM
          "CTE  | 29 | W1", "CFG  | 29 | W0", // CMD_NUM
            "DBG  | 2A | W1", "DBG  | 2A | W0", // ENABLE
          "CTE  | 2B | W1", "CFG  | 2B | W0", // DIRECTION
          "CTE  | 2C | W1 ", "CFG  | 2C | W0 ", // ANA_OFFSET
          "CTE  | 2D | W1 ", "CFG  | 2D | W0 ", // ANALOG_R22
          "CTE  | 2E | W1 ", "CFG  | 2E | W0 ", // ANAGAIN
          "CTE  | 30 | W1 ", "CFG  | 30 | W0 ", // ANA_HYST
          "CTE  | 31 | W1", "CFG  | 31 | W0", // ANA_POS_LIMIT
          "CTE  | 32 | W1", "CFG  | 32 | W0", // ANA_NEG_LIMIT
            "DBG  | 33 | W1", "DBG  | 33 | W0", // U_SAT
          "CTE  | 34 | W1", "CFG  | 34 | W0", // CONTROL$
          "CTE  | 35 | W1", "CFG  | 35 | W0", // CNSMODE$
          "CTE  | 36 | W1", "CFG  | 36 | W0", // CNSREF$

          "CFG  | 38 | R0 ", // CAGE
            "CFG  | 39 | R0 ", // CAGE
            "CFG  | 3A | R0 ", // CAGE
            "CFG  | 3B | R0 ", // CAGE
          "CTE  | 3C | W1 ", "CTE  | 3C | W0 ", // USAGE
            "DBG  | 3D | W1 ", "DBG  | 3D | W0 ", // COPYRIGHT

          // cmd_num status
          "STA    | 41 | R0  ", // STATUS

          "BIT  | 41 | B28 ",
          "BIT  | 41 | B26 ",
          "BIT  | 41 | B25 ",
          "BIT  | 41 | B24 ",
          "BIT  | 41 | B20 ",
          "BIT  | 41 | B16 ",
          "BIT  | 41 | B15 ",
          "BIT  | 41 | B08 ",

          "STA  | 41 | O0  ", // STATUS

          "STA  | 42 | R0 ", // DIGITAL_INPUT
            "STA  | 43 | R0 ", // CTRL
            "STA  | 44 | R0 ", // DEFAULT
            "STA  | 48 | R0 ", // HW_INPUT

          "STA  | 49 | R0 ", // DEF_OUT

          "STA  | 51 | R0 ", // INPUT

          "STA  | 52  | R0  ", // OUTPUT

          "BIT  | 52  | B31 ",
          "BIT  | 52  | B30 ",
          "BIT  | 52  | B29 ",
          "BIT  | 52  | B28 ",
          "BIT  | 52  | B27 ",
          "BIT  | 52  | B26 ",
          "BIT  | 52  | B25 ",
          "BIT  | 52  | B24 ",

          "BIT  | 52  | B23 ",
          "BIT  | 52  | B22 ",
          "BIT  | 52  | B21 ",
          "BIT  | 52  | B20 ",
          "BIT  | 52  | B19 ",
          "BIT  | 52  | B18 ",
          "BIT  | 52  | B17 ",
          "BIT  | 52  | B16 ",

          "BIT  | 52  | B15 ",
          "BIT  | 52  | B14 ",
          "BIT  | 52  | B13 ",
          "BIT  | 52  | B12 ",
          "BIT  | 52  | B11 ",
          "BIT  | 52  | B10 ",
          "BIT  | 52  | B09 ",
          "BIT  | 52  | B08 ",

          "BIT  | 52  | B07 ",
          "BIT  | 52  | B06 ",
          "BIT  | 52  | B05 ",
          "BIT  | 52  | B04 ",
          "BIT  | 52  | B03 ",
          "BIT  | 52  | B02 ",
          "BIT  | 52  | B01 ",
          "BIT  | 52  | B00 ",

          "STA  | 53  | R0  ", // MOTOR$

          "BIT  | 53  | B09 ",
          "BIT  | 53  | B08 ",
          "BIT  | 53  | B06 ",
          "BIT  | 53  | B05 ",
          "BIT  | 53  | B04 ",
          "BIT  | 53  | B03 ",
          "BIT  | 53  | B02 ",
          "BIT  | 53  | B01 ",
          "BIT  | 53  | B00 ",

          "STA   | 58  |  R0  ", // CTRL_CMD
          "BIT  | 58  |  B28 ", // DIGITAL[2] c'est directement l'entrée
          "CTE  | 58  |  Q6  ", // source commande
          "BIT  | 58  |  B20 ", // ENERGY[2] c'est directement l'entrée 
          "BIT  | 58  |  B16 ", // DIRECTION[2] c'est directement l'entrée
            "BIT  | 58  |  B15 ", // SIGNED_nABS 
            "BIT  | 58  |  B08 ", // ANA_IN 
            "STA  | 58  |  O0  ", // CTRL_CMD

          "STA  | 59  |  R0  ", // DEFAULT_CMD
          "BIT  | 59  |  B26 ", // valeur inverse d ccw$
          "BIT  | 59  |  B25 ", // valeur inverse d cw$
          "BIT  | 59  |  B24 ", // valeur inverse d brake$

          "BIT  | 59  |  B16 ", // valeur inverse d ccw$
          "BIT  | 59  |  B08 ", // valeur inverse d cw$
          "CTE  | 59  |  O0  ", // DEFAULT_CMD

          // STATUS* braquets differites
          "STA    | 81  | R0   ", // TORQUE éguivalent speed, resistance, etc.. la norme impose l'usage de termes driver (nominal)

          "BIT  | 81  | B16  ", // TORQUE$ BIT=UP=KEY_PRESSED$
          "BIT  | 81  | B08  ", // TORQUE$ BIT=down=not key presses$

          "STA  | 81  | O0   ", // SPEED_*

          "IHM  | " + "00" + " | S0", // COMMANDE
          "IHM  | " + "00" + " | S0", // STATUT
          "last" };

        /// <summary>
        /// the object
        /// </summary>
        /// <param name="_whoIam">type of driver miBus data</param>
        /// <param name="_thePtrDebug">debug Result function</param>
        /// <param name="_thePtr">low level send function</param>
        /// <param name="_thePtrResult">low level read result function</param>
        public MIBL(DriverListe _whoIam, PtrDebug _thePtrDebug, PtrDialSend _thePtr, PtrResult _thePtrResult)
        {
            // driver functions
            if (_whoIam == DriverListe.TELRANEX)
            {
                // If _whoIam is neither TELRANEX nor MIP0505, both flags stay false: AdresseT
                // yields an empty prefix and every driver-specific write is skipped.
                DriverIs__MIBL0505 = true;
                DriverIs__MIP0505S1 = false;
            }

            if (_whoIam == DriverListe.MIP0505)
            {
                DriverIs__MIBL0505 = false;
                DriverIs__MIP0505S1 = true;
            }

            // wire access debug function
            _theDebugPtr = _thePtrDebug;
            /// wire access send function
            _theSendPtr = _thePtr;
            /// wire access read result function
            _theResultPtr = _thePtrResult;

            // define size of main structure
            string[] listItem = Enum.GetNames(TypItemList);
            // NbElt counts last too, so IndexMax is the value of last, the fallback index used by
            // Get_ItemIndex and GetLast.
            NbElt = listItem.Length;
            IndexMax = NbElt - 1;

            // The lists and Repartiteur must exist before InitStructure fills them. The debug
            // function is stored above because InitStructure logs through Debug while it builds
            // them.
            cte_LIST = new List<Element>();
            cfg_LIST = new List<Element>();
            sta_LIST = new List<Element>();
            bit_LIST = new List<Element>();
            def_LIST = new List<Element>();
            Repartiteur = new List<Elt_Repartiteur>();


            // Count and Step of this object are updated by ScanBrut; OnScanNotification is never
            // raised in this class.
            _scanNotificationdata = new ScanNotificationEventArgs(0, 0);


            // define size of traitmentlist
            LesTraitements = Enum.GetNames(typeof(FormatList));

            // 
            MiDataForScan = new miResData(0);

            // init variable
            ResultCmde = string.Empty;

            // structure generation
            InitStructure();
        }


        private void Debug(string Texte)
        {
            _theDebugPtr(Texte);
        }

        // acces to data.set

        public void Set(string _data)
        {
            // Stores an answer text into MiDataForScan, the word that ScanBrut and AllData read
            // right after each Send. It has to be called before Send returns for those methods to
            // see the answer.
            MiDataForScan.Set(_data);
        }


        public void Scan(GroupeList _whatTodo)
        {
            // BRUT runs ScanBrut and then falls through to the default case. CTE, CFG, DEF and STA
            // read their own group. BIT, IHM, RST, DBG and ALL do nothing, and BIT values come
            // from their parents' words.
            if (_whatTodo == GroupeList.BRUT) ScanBrut();

            switch (_whatTodo)
            {
                case GroupeList.CTE:
                    Scan_Groupe(GroupeList.CTE);
                    break;

                case GroupeList.CFG:
                    Scan_Groupe(GroupeList.CFG);
                    break;

                case GroupeList.DEF:
                    Scan_Groupe(GroupeList.DEF);
                    break;

                case GroupeList.STA:
                    Scan_Groupe(GroupeList.STA);
                    break;

                default:
                    break;
            }
        }

        private void Scan_Groupe(GroupeList _whatTodo)
        {
            // Walks Repartiteur in item order. For each element of the group still marked
            // NeedToRead, it sends a read with the board prefix and then fetches the answer.
            // Folded STA items are skipped because their R0 parent's read fills the shared slot.
            string cmdesend = string.Empty;
            Element elt = null;

            foreach (Elt_Repartiteur rep in Repartiteur)
            {
                if (rep.IndexGroupe == (int)_whatTodo)
                {
                    if (_whatTodo == GroupeList.CTE) elt = cte_LIST[rep.IndexList];
                    if (_whatTodo == GroupeList.CFG) elt = cfg_LIST[rep.IndexList];
                    if (_whatTodo == GroupeList.DEF) elt = def_LIST[rep.IndexList];
                    if (_whatTodo == GroupeList.STA) elt = sta_LIST[rep.IndexList];


                    if (elt.NeedToRead)
                    {
                        cmdesend = AdresseT + __READ_COMMANDE__ + elt.Adresse;
                        Send(cmdesend);

                        // The answer is copied into the slot only when the result function returns
                        // false; otherwise the slot keeps its old value.
                        if (!_theResultPtr(ref ResultCmde))
                        {
                            Data[elt.IndexData].Set(ResultCmde);
                        }
                    }
                }
            }
        }

        private void ScanBrut()
        {
            // Step counts the reads from 0 up to 0x100, while Count is fixed at 0xFF.
            _scanNotificationdata.Count = 0xFF;
            _scanNotificationdata.Step = 0;

            for (int b = 0; b < 0x100; b++)
            {
                Send(AdresseT + __READ_COMMANDE__ + b.ToString("X2"));
                _scanNotificationdata.Step++;
                // Stores MiDataForScan as it is right after the send. Address b gets a fresh value
                // only if Set was called during that send; otherwise the word from before is
                // stored again.
                this[b] = (int)MiDataForScan.Value;
            }
        }



        public void Write(GroupeList _whatTodo)
        {
            // Only CFG is written; any other group does nothing.
            if (_whatTodo == GroupeList.CFG) Write_Groupe(GroupeList.CFG);
        }

        private void Write_Groupe(GroupeList _whatTodo)
        {
            // Sends one write per element of the group, in item order, taking the word from the
            // element's Data slot.
            string cmdesend = string.Empty;
            Element elt = null;

            foreach (Elt_Repartiteur rep in Repartiteur)
            {
                if (rep.IndexGroupe == (int)_whatTodo)
                {
                    if (_whatTodo == GroupeList.CFG) elt = cfg_LIST[rep.IndexList];
                    if (_whatTodo == GroupeList.DEF) elt = def_LIST[rep.IndexList];
                    if (_whatTodo == GroupeList.STA) elt = sta_LIST[rep.IndexList];

                    // The two drivers use different write syntax: MIP0505 sends "V<addr>=h<hex>"
                    // behind a two-digit board address, TELRANEX sends "W<addr><hex>" with no
                    // address prefix.
                    if (DriverIs__MIP0505S1)
                    {
                        cmdesend = AdresseT + "V" + elt.Adresse + "=h" + Data[elt.IndexData].ASCII;//ecriture
                    }

                    if (DriverIs__MIBL0505)
                    {
                        cmdesend = AdresseT + "W" + elt.Adresse + Data[elt.IndexData].ASCII;//ecriture
                    }

                    // Every element of the group is sent, whether or not its word changed since
                    // the last scan.
                    Send(cmdesend);

                }
            }
        }
    }
}
