/*
 * Keeps the calibration form's inputs and a connected disk device in step: values typed on the
 * form are checked and written to the device's E2ROM and calibration, and pressure readings are
 * laid out in a temperature-by-pressure grid. To write, Check parses every text box into fields of
 * PDD and packs the serial digits through CheckSerial. Only then does bWrite_Click write to the
 * device, recompute each stored point's calibrated value and error in PDC, save the certificate
 * and dump a raw E2ROM backup. The pressure grid is filled by FillPressureGrid from strips that a
 * UNI_EN_13060_10_2 dialog builds, either from a fresh device download or from a chosen .dat file.
 * On closing, the form copies changed text-box values and CYNENIA selections into the application
 * settings and saves them once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;


namespace PressureDisk
{
    public partial class Calibration : Form
    {
        /// <summary>
        /// Salva alcuni settings al momento della chiusura
        /// </summary>
        private void Calibration_FormClosing( object sender, FormClosingEventArgs e )
        {
            // Set when any setting differs from the form, so the settings file is saved at most
            // once and only when something changed.
            Boolean write = false;

            // Text that does not parse as a double is ignored, and the stored separation keeps its
            // old value. The remaining settings are still compared because the exception is caught
            // here.
            try
            {
                if( Double.Parse( tbTemperatureSeparation.Text ) != Properties.Settings.Default.TemperatureSeparation )
                {
                    Properties.Settings.Default.TemperatureSeparation = Double.Parse( tbTemperatureSeparation.Text );
                    write = true;
                }
            }
            catch( Exception exc )
            {
            }

            // The text settings below are compared as exact, case-sensitive strings, so a change
            // in spacing or case alone also marks the settings for saving.
            if( !tbTemperatureSystem.Text.Equals( Properties.Settings.Default.TemperatureSystem ) )
            {
                Properties.Settings.Default.TemperatureSystem = tbTemperatureSystem.Text;
                write = true;
            }

            if( !tbTemperatureReference.Text.Equals( Properties.Settings.Default.TemperatureReference ) )
            {
                Properties.Settings.Default.TemperatureReference = tbTemperatureReference.Text;
                write = true;
            }

            if( !tbTemperatureSIT.Text.Equals( Properties.Settings.Default.TemperatureSIT ) )
            {
                Properties.Settings.Default.TemperatureSIT = tbTemperatureSIT.Text;
                write = true;
            }

            if( !tbPressureSystem.Text.Equals( Properties.Settings.Default.PressureSystem ) )
            {
                Properties.Settings.Default.PressureSystem = tbPressureSystem.Text;
                write = true;
            }

            if( !tbPressureReference.Text.Equals( Properties.Settings.Default.PressureReference ) )
            {
                Properties.Settings.Default.PressureReference = tbPressureReference.Text;
                write = true;
            }

            if( !tbPressureSIT.Text.Equals( Properties.Settings.Default.PressureSIT ) )
            {
                Properties.Settings.Default.PressureSIT = tbPressureSIT.Text;
                write = true;
            }

            if( !tbTechnician.Text.Equals( Properties.Settings.Default.Technician ) )
            {
                Properties.Settings.Default.Technician = tbTechnician.Text;
                write = true;
            }

            if( !tbCTemplate.Text.Equals( Properties.Settings.Default.CertificateTemplate ) )
            {
                Properties.Settings.Default.CertificateTemplate = tbCTemplate.Text;
                write = true;
            }

            /* Humidity */
            if( !tbHumiditySystem.Text.Equals( Properties.Settings.Default.HumiditySystem ) )
            {
                Properties.Settings.Default.HumiditySystem = tbHumiditySystem.Text;
                write = true;
            }

            if( !tbHumidityReference.Text.Equals( Properties.Settings.Default.HumidityReference ) )
            {
                Properties.Settings.Default.HumidityReference = tbHumidityReference.Text;
                write = true;
            }

            if( !tbHumiditySIT.Text.Equals( Properties.Settings.Default.HumiditySIT ) )
            {
                Properties.Settings.Default.HumiditySIT = tbHumiditySIT.Text;
                write = true;
            }

            if( !tbCHumidityTemplate.Text.Equals( Properties.Settings.Default.CertificateHumidityTemplate ) )
            {
                Properties.Settings.Default.CertificateHumidityTemplate = tbCHumidityTemplate.Text;
                write = true;
            }
			
			// Each CYNENIA selection is stored as its Id, or -1 when nothing is selected. The old
			// value is kept in cyneniaID so that the Id is written first and the change is
			// detected afterwards.
			long cyneniaID;
			cyneniaID = Properties.Settings.Default.CYNENIATemperatureInstrument;
			if (this.CYNENIATemperatureInstrument != null)
				Properties.Settings.Default.CYNENIATemperatureInstrument = this.CYNENIATemperatureInstrument.Id;
            else
                Properties.Settings.Default.CYNENIATemperatureInstrument = -1;
            // Uses OR-assignment so that a selection that did not change cannot clear a change
            // found earlier.
            write |= (cyneniaID != Properties.Settings.Default.CYNENIATemperatureInstrument);
			cyneniaID = Properties.Settings.Default.CYNENIATemperatureReference;
			if (this.CYNENIATemperatureReference != null)
				Properties.Settings.Default.CYNENIATemperatureReference = this.CYNENIATemperatureReference.Id;
            else
                Properties.Settings.Default.CYNENIATemperatureReference = -1;
            write |= (cyneniaID != Properties.Settings.Default.CYNENIATemperatureReference);
			cyneniaID = Properties.Settings.Default.CYNENIAPressureInstrument;
			if (this.CYNENIAPressureInstrument != null)
				Properties.Settings.Default.CYNENIAPressureInstrument = this.CYNENIAPressureInstrument.Id;
            else
                Properties.Settings.Default.CYNENIAPressureInstrument = -1;
            write |= (cyneniaID != Properties.Settings.Default.CYNENIAPressureInstrument);
			cyneniaID = Properties.Settings.Default.CYNENIAPressureReference;
			if (this.CYNENIAPressureReference != null)
				Properties.Settings.Default.CYNENIAPressureReference = this.CYNENIAPressureReference.Id;
            else
                Properties.Settings.Default.CYNENIAPressureReference = -1;
            write |= (cyneniaID != Properties.Settings.Default.CYNENIAPressureReference);
			cyneniaID = Properties.Settings.Default.CYNENIAHumidityInstrument;
			if (this.CYNENIAHumidityInstrument != null)
				Properties.Settings.Default.CYNENIAHumidityInstrument = this.CYNENIAHumidityInstrument.Id;
            else
                Properties.Settings.Default.CYNENIAHumidityInstrument = -1;
            write |= (cyneniaID != Properties.Settings.Default.CYNENIAHumidityInstrument);
			cyneniaID = Properties.Settings.Default.CYNENIAHumidityReference;
			if (this.CYNENIAHumidityReference != null)
				Properties.Settings.Default.CYNENIAHumidityReference = this.CYNENIAHumidityReference.Id;
            else
                Properties.Settings.Default.CYNENIAHumidityReference = -1;
            write |= (cyneniaID != Properties.Settings.Default.CYNENIAHumidityReference);
			cyneniaID = Properties.Settings.Default.CYNENIAOperator;
			if (this.CYNENIAOperator != null)
				Properties.Settings.Default.CYNENIAOperator = this.CYNENIAOperator.Id;
            else
                Properties.Settings.Default.CYNENIAOperator = -1;
            write |= (cyneniaID != Properties.Settings.Default.CYNENIAOperator);
			
            // Save persists the whole Properties.Settings.Default object in a single call, after
            // every comparison above has run.
            if( write )
                Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Highlights which temperature calibration button fits the connected disk. Both buttons
        /// stay in the neutral colour when no device is connected.
        /// </summary>
        private void TempTypeButtons()
        {
            if (PDD == null)
            {
                bCCalibrateNTC.BackColor = SystemColors.Control;
                bCCalibratePT10K.BackColor = SystemColors.Control;
            }
            else
            {
                // The quotient by 1,000,000,000 picks out the leading field of the serial. For
                // example, 3,101,112,345 gives 3, so PT10K is highlighted, and any other leading
                // value highlights NTC.
                if (PDD.serial / 1000000000 == 3)
                {
                    bCCalibratePT10K.BackColor = Color.LightGreen;
                    bCCalibrateNTC.BackColor = SystemColors.Control;
                }
                else
                {
                    bCCalibratePT10K.BackColor = SystemColors.Control;
                    bCCalibrateNTC.BackColor = Color.LightGreen;
                }
            }        
        }

        #region E2 ROM

        /// <summary>
        /// Controlla che il parametro sia valido
        /// </summary>
        private Boolean CheckParameter( TabPage tp, TextBox tb, out float p )
        {
            // TryParse uses the current culture and sets p to 0 when it fails. Because callers
            // pass device fields directly as p, a failed parse leaves that field at 0.
            if( !Single.TryParse( tb.Text, out p ) )
            {
                // Switches to the page that holds the bad box so the error icon can be seen.
                tcMain.SelectedTab = tp;
                epError.SetIconAlignment( tb, ErrorIconAlignment.MiddleLeft );
                epError.SetError( tb, "Value Not Valid" );

                return false;
            }

            return true;
        }

        /// <summary>
        /// Controlla che il numero di serie sia valido
        /// </summary>
        private UInt32 CheckSerial()
        {
            // Clears earlier error icons so only the first invalid serial field is flagged. Each
            // field returns at its first failure, and later fields are not checked.
            epError.Clear();

            UInt32 sr = 0;
            if( !UInt32.TryParse( tbSR.Text, out sr ) )
            {
                tcMain.SelectedTab = tpIdentification;
                epError.SetIconAlignment( tbSR, ErrorIconAlignment.MiddleLeft );
                epError.SetError( tbSR, "Value Not Valid" );

                // 0 is the failure value. Check treats any 0 result as invalid, so a serial whose
                // fields are all zero is rejected as well, but no error icon is shown.
                return 0;
            }

            // The starting values here are replaced by TryParse in every case, so they never
            // affect the result.
            UInt32 sm = 5;
            if (!UInt32.TryParse(tbSM.Text, out sm))
            {
                tcMain.SelectedTab = tpIdentification;
                epError.SetIconAlignment(tbSM, ErrorIconAlignment.MiddleLeft);
                epError.SetError(tbSM, "Value Not Valid");

                return 0;
            }

            UInt32 sf = 0;
            if( !UInt32.TryParse( tbSF.Text, out sf ) )
            {
                tcMain.SelectedTab = tpIdentification;
                epError.SetIconAlignment( tbSF, ErrorIconAlignment.MiddleLeft );
                epError.SetError( tbSF, "Value Not Valid" );

                return 0;
            }

            UInt32 st = 1;
            if( !UInt32.TryParse( tbST.Text, out st ) )
            {
                tcMain.SelectedTab = tpIdentification;
                epError.SetIconAlignment( tbST, ErrorIconAlignment.MiddleLeft );
                epError.SetError( tbST, "Value Not Valid" );

                return 0;
            }

            UInt32 se = 0;
            if( !UInt32.TryParse( tbSE.Text, out se ) )
            {
                tcMain.SelectedTab = tpIdentification;
                epError.SetIconAlignment( tbSE, ErrorIconAlignment.MiddleLeft );
                epError.SetError( tbSE, "Value Not Valid" );

                return 0;
            }

            UInt32 sl = 0;
            if( !UInt32.TryParse( tbSL.Text, out sl ) )
            {
                tcMain.SelectedTab = tpIdentification;
                epError.SetIconAlignment( tbSL, ErrorIconAlignment.MiddleLeft );
                epError.SetError( tbSL, "Value Not Valid" );

                return 0;
            }

            UInt32 m = 0;
            if( !UInt32.TryParse( tbSSSSS.Text, out m ) )
            {
                tcMain.SelectedTab = tpIdentification;
                epError.SetIconAlignment( tbSSSSS, ErrorIconAlignment.MiddleLeft );
                epError.SetError( tbSSSSS, "Value Not Valid" );

                return 0;
            }

            // Packs the fields as decimal digits, from the leading digit down to a four-digit
            // tail. For example, sr=3, sm=1, sf=0, st=1, se=1, sl=1 and m=2345 give 3,101,112,345.
            // A field above 9, or a tail above 9999, carries into the next digit.
            sr = sr * 1000000000 + sm * 100000000 + sf * 10000000 + st * 1000000 + se * 100000 + sl * 10000 + m;

            return sr;
        }

        /// <summary>
        /// Controlla la validità dei parametri
        /// </summary>
        private Boolean Check()
        {
            // Fields are parsed in page order and each one is written straight into PDD as it
            // goes. After a failure, the fields before it keep their new values and the failing
            // field holds 0. PDD must be non-null.
            epError.Clear();

            /* Checking */
            if( !CheckParameter( tpTime, tbRC0, out PDD.rc0 ) )
                return false;

            if( !CheckParameter( tpTime, tbRC1, out PDD.rc1 ) )
                return false;

            if( !CheckParameter( tpTime, tbRC2, out PDD.rc2 ) )
                return false;

            if( !CheckParameter( tpTime, tbRC3, out PDD.rc3 ) )
                return false;

            if( !CheckParameter( tpPressure, tbA0, out PDD.A0 ) )
                return false;

            if( !CheckParameter( tpPressure, tbA1, out PDD.A1 ) )
                return false;

            if( !CheckParameter( tpPressure, tbA2, out PDD.A2 ) )
                return false;

            if( !CheckParameter( tpPressure, tbA3, out PDD.A3 ) )
                return false;

            if( !CheckParameter( tpPressure, tbB0, out PDD.B0 ) )
                return false;

            if( !CheckParameter( tpPressure, tbB1, out PDD.B1 ) )
                return false;

            if( !CheckParameter( tpPressure, tbB2, out PDD.B2 ) )
                return false;

            if( !CheckParameter( tpPressure, tbC0, out PDD.C0 ) )
                return false;

            if( !CheckParameter( tpPressure, tbC1, out PDD.C1 ) )
                return false;

            if( !CheckParameter( tpTemperature, tbA, out PDD.ntcA ) )
                return false;

            if( !CheckParameter( tpTemperature, tbB, out PDD.ntcB ) )
                return false;

            if( !CheckParameter( tpTemperature, tbC, out PDD.ntcC ) )
                return false;

            if( !CheckParameter( tpTemperature, tbD, out PDD.ntcD ) )
                return false;

            if( !CheckParameter( tpTemperature, tbPR, out PDD.parallelResistor ) )
                return false;

            if( !CheckParameter( tpTemperature, tbCR, out PDD.comparisonResistor ) )
                return false;

            // The serial, description and dates reach PDD only after every coefficient has parsed.
            UInt32 serial = CheckSerial();

            if( serial == 0 )
                return false;
            else
            {
                PDD.E2serial = serial;
                PDD.E2description = tbDescription.Text;

                // The DateTimePicker values are copied unchanged, including their time of day.
                PDD.E2Calibration = dtpCalibrationDate.Value;
                PDD.E2Expiry = dtpCalibrationDateExpiry.Value;
            }

            return true;
        }

        /// <summary>
        /// Effettua il salvataggio su device del'E2
        /// </summary>
        private void bWrite_Click( object sender, EventArgs e )
        {
            // Clears old error icons before the product-code and parameter checks report again.
            epError.Clear();

            /* Codice per Cloud */
            String productCode = String.Empty;
            String productCodeDescription = String.Empty;

            // A product code is required only when the first pressure point holds a real, non-zero
            // pressure. Otherwise productCode and its description stay empty and are passed on
            // that way.
            if( PDC.PressurePoints != null && 
                PDC.PressurePoints.Count > 0 && 
                !Double.IsNaN( PDC.PressurePoints[ 0 ].Pressure ) &&
                PDC.PressurePoints[ 0 ].Pressure != 0 )
            {
                /* Fix cloud selection Humy disk*/
                if(PDD.isHumyDisk)
                {
                    // Humidity disks take their code from ucItemHD, and other disks take it from
                    // ucItemPD. The code chosen is remembered in lastHDCode or lastPDCode.
                    if(ucItemHD.GetCode().Equals(String.Empty))
                    {
                    epError.SetError(bWrite,"Select Type");
                    return;
                    }
                    productCode = ucItemHD.GetCode();
                    lastHDCode = productCode;
                    productCodeDescription = ucItemHD.GetDescription();
                }
                else
                {
                    if(ucItemPD.GetCode().Equals(String.Empty))
                    {
                        epError.SetError(bWrite,"Select Type");
                        return;
                    }
                    productCode = ucItemPD.GetCode();
                    lastPDCode = productCode;
                    productCodeDescription = ucItemPD.GetDescription();
                }
            }

            // Check must run before any write, because it fills the PDD fields that writeE2ROM and
            // writeCalibration send to the device.
            if( !Check() )
                return;

            // An exception from the device write or from the later steps skips the success
            // message, and its text is shown as an error on the Write button.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                /* Salvataggio su device */
                PDD.writeE2ROM();
                PDD.writeCalibration();

                /* Salvataggio su disco */
                for( Int32 i = 0; i < PDC.TemperaturePoints.Count; i++ )
                    if( !Double.IsNaN( PDC.TemperaturePoints[ i ].Temperature ) )
                    {
                        // Each temperature point that has a reading is re-evaluated with the
                        // coefficients now on the device. Error is calibrated minus reference, so
                        // a reading of 25.3 against 25.0 gives +0.3. Points with a NaN temperature
                        // are left as they were.
                        PDC.TemperaturePoints[ i ].Calibrated = PDD.countsToCelsius( (Single)PDC.TemperaturePoints[ i ].Counts );
                        PDC.TemperaturePoints[ i ].Error = PDC.TemperaturePoints[ i ].Calibrated - PDC.TemperaturePoints[ i ].Temperature;
                    }

                for( Int32 i = 0; i < PDC.PressurePoints.Count; i++ )
                    if( !Double.IsNaN( PDC.PressurePoints[ i ].Pressure ) && !Double.IsNaN( PDC.PressurePoints[ i ].Temperature ) )
                    {
                        // The point's Celsius temperature is converted to kelvin before the
                        // pressure is computed, so 20 °C is passed as 293.15. Both the pressure
                        // and the temperature must be numbers for the point to be recomputed.
                        PDC.PressurePoints[ i ].Calibrated = PDD.countsToPascal( PDC.PressurePoints[ i ].Counts, (Single)PDC.PressurePoints[ i ].Temperature + 273.15f );

                        PDC.PressurePoints[ i ].Error = PDC.PressurePoints[ i ].Calibrated - PDC.PressurePoints[ i ].Pressure;
                    }

                PDC.CalibrationDate = dtpCalibrationDate.Value;
                PDC.Validity = dtpCalibrationDateExpiry.Value;

                // A parse failure here is ignored. If the temperature text fails, the pressure or
                // humidity uncertainty is not assigned either, because the exception skips the
                // next assignment. Both then keep the values PDC already held.
                try
                {
                    PDC.TemperatureUncertainty = Double.Parse( tbTemperatureUncertanity.Text );

                    if( PDD.isHumyDisk )
                        PDC.PressureUncertainty = Double.Parse( tbHumidityUncertanity.Text );
                    else
                        PDC.PressureUncertainty = Double.Parse( tbPressureUncertanity.Text );
                }
                catch( Exception exc )
                {
                }

                // The two calls differ only in the instrument and reference passed: humidity ones
                // for humidity disks and pressure ones otherwise. The temperature instrument,
                // temperature reference and operator are passed in both.
                if( PDD.isHumyDisk )
                    PDC.Save(savexmlc, tbCertificateFolder.Text, tbXMLCertificateFolder.Text, productCode, productCodeDescription, cFirst.Checked, cbCustomTemplates.Text, PDD, CYNENIATemperatureInstrument, CYNENIATemperatureReference, CYNENIAHumidityInstrument, CYNENIAHumidityReference, CYNENIAOperator);
                else
                    PDC.Save(savexmlc, tbCertificateFolder.Text, tbXMLCertificateFolder.Text, productCode, productCodeDescription, cFirst.Checked, cbCustomTemplates.Text, PDD, CYNENIATemperatureInstrument, CYNENIATemperatureReference, CYNENIAPressureInstrument, CYNENIAPressureReference, CYNENIAOperator);

                // PE2 marks a pressure-disk backup and RE2 a humidity-disk backup.
                String ext = "PE2";
                if( PDD.isHumyDisk )
                    ext = "RE2";

                // The name is the serial padded to ten digits, then year, month, day, hour and
                // minute joined by underscores. Two writes within the same minute therefore
                // produce the same name.
                String filename = PDD.serial.ToString( "0000000000" ) + "_" +
                                            DateTime.Now.Year.ToString() + "_" +
                                            DateTime.Now.Month.ToString( "00" ) + "_" +
                                            DateTime.Now.Day.ToString( "00" ) + "_" +
                                            DateTime.Now.Hour.ToString( "00" ) + "_" +
                                            DateTime.Now.Minute.ToString( "00" ) + "." + ext;

                filename = Path.Combine( tbCertificateFolder.Text, filename );

                // A failure to write the backup is reported, and success still follows, as the
                // device was written.
                try
                {
                    Stream stream = null;
                    // FileMode.Create overwrites an existing file with the same name.
                    if( ( stream = new FileStream( filename, FileMode.Create ) ) != null )
                    {
                        using( stream )
                        {
                            // Writes the raw E2ROM image held by PDD, all of its bytes.
                            stream.Write( PDD.E2ROM, 0, PDD.E2ROM.Length );
                        }
                    }
                }
                catch( Exception exc )
                {
                    MessageBox.Show( exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
                }

                // The cursor is restored before the message box so it is not a wait cursor while
                // the dialog is open. It is also reset after the outer catch for the failure path.
                this.Cursor = Cursors.Default;
                MessageBox.Show( "Calibration Written Succesfully", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information );
            }
            catch( Exception exc )
            {
                epError.SetIconAlignment( bWrite, ErrorIconAlignment.MiddleLeft );
                epError.SetError( bWrite, exc.Message );
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Imposta adesso +1 anno
        /// </summary>
        private void bCalibrationDateNow_Click( object sender, EventArgs e )
        {
            // Only sets the pickers. The dates reach the device and PDC when Write is pressed.
            dtpCalibrationDate.Value = DateTime.Now;
            dtpCalibrationDateExpiry.Value = DateTime.Now.AddYears( 1 );
        }

        /// <summary>
        /// Combo Release
        /// </summary>
        private void cbSR_SelectionChangeCommitted( object sender, EventArgs e )
        {
            // Maps the combo position to the leading serial digit that CheckSerial reads: P gives
            // 0, Q gives 1 and R gives 3. Any other index leaves tbSR unchanged.
            switch( cbSR.SelectedIndex )
            {
                case 0: /* P */
                    tbSR.Text = "0";
                    break;

                case 1: /* Q */
                    tbSR.Text = "1";
                    break;

                case 2: /* R */
                    tbSR.Text = "3";
                    break;
            }
        }

        /// <summary>
        /// Combo type of sensor
        /// </summary>
        private void cbSF_SelectionChangeCommitted( object sender, EventArgs e )
        {
            // Positions 0 to 2 map to the same digit.
            switch( cbSF.SelectedIndex )
            {
                case 0: /* Standard */
                    tbSF.Text = "0";
                    break;

                case 1:
                    tbSF.Text = "1";
                    break;

                case 2:
                    tbSF.Text = "2";
                    break;
            }
        }

        /// <summary>
        /// Combo language
        /// </summary>
        private void cbSE_SelectedIndexChanged( object sender, EventArgs e )
        {
            // Position 2 maps to digit 3, not 2.
            switch( cbSE.SelectedIndex )
            {
                case 0: /* Not translated */
                    tbSE.Text = "0";
                    break;

                case 1: /* IT  & EN */
                    tbSE.Text = "1";
                    break;

                case 2:
                    tbSE.Text = "3";
                    break;
            }
        }

        /// <summary>
        /// Combo unit
        /// </summary>
        private void cbSL_SelectedIndexChanged( object sender, EventArgs e )
        {
            // Position 0 maps to digit 1, and position 1 maps to digit 2.
            switch( cbSL.SelectedIndex )
            {
                case 0: /* SI */
                    tbSL.Text = "1";
                    break;

                case 1: /* imperial */
                    tbSL.Text = "2";
                    break;
            }
        }

        /// <summary>
        /// Imposta i default delle costanti del device
        /// </summary>
        private void bPressureDefault_Click( object sender, EventArgs e )
        {
            // Only fills the text boxes with a fixed coefficient set. The values reach the device
            // after Check parses them on Write. ToString uses the current culture, the same
            // culture that Single.TryParse uses in CheckParameter.
            if( PDD.isHumyDisk )
            {
                // For humidity disks, only A0 and B0 are non-zero.
                tbA0.Text = ( -1458.684 ).ToString();
                tbA1.Text = ( 0.0 ).ToString();
                tbA2.Text = ( 0.0 ).ToString();
                tbA3.Text = ( 0.0 ).ToString();

                tbB0.Text = ( 0.04570384 ).ToString();
                tbB1.Text = ( 0.0 ).ToString();
                tbB2.Text = ( 0.0 ).ToString();

                tbC0.Text = ( 0.0 ).ToString();
                tbC1.Text = ( 0.0 ).ToString();
            }
            else
            {
                tbA0.Text = ( -5462.865 ).ToString();
                tbA1.Text = ( 57.4043 ).ToString();
                tbA2.Text = ( -0.2388479 ).ToString();
                tbA3.Text = ( 0.0003109367 ).ToString();

                tbB0.Text = ( 89.3696 ).ToString();
                tbB1.Text = ( 0.03671296 ).ToString();
                tbB2.Text = ( -0.00003454554 ).ToString();

                tbC0.Text = ( -0.0001009057 ).ToString();
                tbC1.Text = ( -0.00000002765550 ).ToString();
            }
        }

        #endregion

        #region Calibrazione Gruppo Pressione Carico

        /// <summary>
        /// Lays out the analysed strips in dgvPressureVsTemperature, with one row per temperature
        /// plateau. Column 0 holds the plateau temperature, and the other columns hold pressure
        /// counts, with each cell's Tag holding its strip. It also rebuilds the TMS and HCS lists
        /// and the CM and TM log lines. D.Strips[0] is read, so at least one strip is needed. Every
        /// path that completes returns true.
        /// </summary>
        private Boolean FillPressureGrid( UNI_EN_13060_10_2 D )
        {
            /* Salvataggio strips ai fini LOG */
            TMS = new List<Double>();
            HCS = new List<Double>();

            int k, q;
            // Row 0 is not cleared. All cells from row 1 down are reset to NaN, so values from an
            // earlier fill do not stay behind.
            for( k = 1; k < dgvPressureVsTemperature.Rows.Count; k++ )
                for( q = 0; q < dgvPressureVsTemperature.Rows[ k ].Cells.Count; q++ )
                    dgvPressureVsTemperature.Rows[ k ].Cells[ q ].Value = Double.NaN;

            Int32 validCount = 0;
            Int32 p1p4o = 0;
            Int32 p2p3o = 0;

            /* LOGIC ANALYZER START */
            if( D.Strips.Count < 25 )
            {
                Int32 tCount = 1;
                Double oldT = D.Strips[ 0 ].AvgT;
                Int32 a;
                for( a = 0; a < D.Strips.Count; a++ ) /* count of the isolated temperatures */
                {
                    // A new plateau starts when a strip's temperature is more than 2 degrees from
                    // the temperature of the last plateau start. For example, 20, 21, 40 and 41
                    // count as two plateaus.
                    if( Math.Abs( D.Strips[ a ].AvgT - oldT ) > 2 )
                    {
                        tCount++;
                        oldT = D.Strips[ a ].AvgT;
                    }
                }

                Int32 pCount = D.Strips.Count / tCount;
                MessageBox.Show("Point extension please fix real pressure values", "WARNING !!!", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                validCount = ( 5 - p1p4o ) * ( 5 - p2p3o );
            }
            
            /* LOGIC ANALYZER END */

            /* Salvataggio Strips ai fini del LOG */
            CMSB = new StringBuilder( "CM " );
            TMSB = new StringBuilder( "TM " );
            // A copy of the en-US format with "." as the decimal separator makes the log numbers
            // independent of the user's culture. For example, 1234.5 is written as "1234.50".
            NumberFormatInfo nfi = new CultureInfo( "en-US", false ).NumberFormat;
            nfi.NumberDecimalSeparator = ".";
            Boolean needsSeparator = false;

            foreach( PressureDiskStat strip in D.Strips )
            {
                // A comma goes before every value except the first, so each line reads like "CM
                // 1234.50,1240.00".
                if( needsSeparator )
                {
                    CMSB.Append( "," );
                    TMSB.Append( "," );
                }

                needsSeparator = true;

                CMSB.Append( strip.AvgPCount.ToString( "##0.00", nfi ) );
                TMSB.Append( strip.AvgT.ToString( "##0.00", nfi ) );

                TMS.Add( strip.AvgT );
                HCS.Add( (Double)strip.AvgPCount );
            }

            // The log file is written only if TRSB and HRSB were already filled elsewhere.
            if( TRSB != null && HRSB != null && CMSB != null && TMSB != null )
            {
                // The log goes to the current working directory, not the certificate folder. It is
                // named by the serial and the time to the minute.
                using( StreamWriter sw = new StreamWriter( Path.Combine( Directory.GetCurrentDirectory(), PDD.serial.ToString() + "-" + DateTime.Now.ToString( "yyyyMMddHHmm" ) + ".cal.txt" ) ) )
                {
                    sw.WriteLine( TRSB.ToString() );
                    sw.WriteLine( HRSB.ToString() );
                    sw.WriteLine( CMSB.ToString() );
                    sw.WriteLine( TMSB.ToString() );
                }
            }

            Int32 rowC = 1;
            Int32 colC = 0;
            // Sorting by temperature puts each plateau's strips next to each other, which the
            // row-splitting below relies on.
            D.Strips.Sort( D.CompareByTemperature );

            Double temperature = D.Strips[ 0 ].AvgT;
            dgvPressureVsTemperature.Rows[ rowC ].Cells[ 0 ].Value = temperature;

            if(validCount>0)
            {
                /* Caso particolare dove ci sono i punti in eccesso */
                for( Int32 i = 0; i < D.Strips.Count; i++ )
                {
                    // The row is 1 + i / validCount and the column is 1 + i % validCount. With
                    // validCount 25 and fewer than 25 strips, every strip lands on row 1 in
                    // columns 1 to count, and that row's temperature cell gets the first strip's
                    // temperature.
                    dgvPressureVsTemperature.Rows[ 1 + i / validCount ].Cells[ 0 ].Value = temperature;
                    dgvPressureVsTemperature.Rows[ 1 + i / validCount ].Cells[ 1 + i % validCount ].Value = D.Strips[ i ].AvgPCount;
                    dgvPressureVsTemperature.Rows[ 1 + i / validCount ].Cells[ 1 + i % validCount ].Tag = D.Strips[ i ];
                }
            }
            else
            {
                //caso generale 
                for( Int32 i = 0; i < D.Strips.Count; i++ )
                {
                    // A new row starts when a strip's temperature is more than the
                    // TemperatureSeparation setting away from the current row's temperature. With
                    // a separation of 5, strips at 20.1, 20.3 and 40.2 go to row 1 column 1, row 1
                    // column 2 and row 2 column 1. The first strip always goes to column 1,
                    // because its difference is 0 and colC goes from 0 to 1.
                    if( Math.Abs( D.Strips[ i ].AvgT - temperature ) > Properties.Settings.Default.TemperatureSeparation )
                    {
                        colC = 1;
                        rowC++;

                        temperature = D.Strips[ i ].AvgT;

                        if( rowC < dgvPressureVsTemperature.Rows.Count )
                            dgvPressureVsTemperature.Rows[ rowC ].Cells[ 0 ].Value = temperature;
                    }
                    else
                        colC++;

                    // Strips that would need a row beyond the grid end the fill. Strips that would
                    // need a column beyond the grid are skipped, but later rows can still be
                    // filled.
                    if( rowC >= dgvPressureVsTemperature.Rows.Count )
                        break;

                    if( colC >= dgvPressureVsTemperature.Rows[ rowC ].Cells.Count )
                        continue;


                    dgvPressureVsTemperature.Rows[ rowC ].Cells[ colC ].Value = D.Strips[ i ].AvgPCount;
                    dgvPressureVsTemperature.Rows[ rowC ].Cells[ colC ].Tag = D.Strips[ i ];
                }
            }
            
            return true;
        }

        /// <summary>
        /// Effettua la calibrazione di pressione del device
        /// </summary>
        private Boolean DevicePressureCalibration()
        {
            // Returns false without doing anything when no device is connected.
            if( PDD == null )
                return false;

            /* Per prima cosa si effettua il download */
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The download runs while this method waits on the UI thread, so the form does not
                // respond until the download ends.
                PDD.StartDownload();

                // Busy-waits with no sleep until the download has left its idle state; a download
                // that already failed or finished ends the wait too.
                while( PDD.DownloadStatus == PressureDiskDevice.DOWNLOAD_STATUS.DNL_NONE )
                    ;

                // Polls every 100 ms while the download is running.
                while( PDD.DownloadStatus == PressureDiskDevice.DOWNLOAD_STATUS.DNL_RUNNING )
                    Thread.Sleep( 100 );
            }
            catch( Exception exc )
            {
            }

            // An exception during the download is swallowed. The status check that follows then
            // decides the outcome, and anything other than DNL_DONE returns false.
            this.Cursor = Cursors.Default;

            /* Se tutto ok si effettua l'analisi ed il riempimento della grid */
            if( PDD.DownloadStatus == PressureDiskDevice.DOWNLOAD_STATUS.DNL_DONE )
            {
                // The downloaded mission is saved under MissionDataPath, and that file is analysed
                // with ProcessLog. The grid is filled only if the user closes the analysis dialog
                // with OK.
                String path = PDD.Save( MissionDataPath );
                UNI_EN_13060_10_2 D = new UNI_EN_13060_10_2( path, true, ProcessLog );

                if( D.ShowDialog() != DialogResult.OK )
                    return false;

                if( !FillPressureGrid( D ) )
                    return false;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Dal device
        /// </summary>
        private void bPDevice_Click( object sender, EventArgs e )
        {
            // The result is ignored, because every outcome has already been handled inside the
            // call.
            DevicePressureCalibration();
        }

        /// <summary>
        /// Da File .dat
        /// </summary>
        private void bPFile_Click( object sender, EventArgs e )
        {
            OpenFileDialog ofd = new OpenFileDialog();

            ofd.CheckFileExists = true;
            ofd.CheckPathExists = true;
            ofd.DefaultExt = "DAT";
            ofd.Filter = "mission files (*.dat)|*.dat";
            ofd.FilterIndex = 1;

            // An empty stored folder is replaced with the product's folder under the common
            // application data directory before the dialog opens.
            if( Properties.Settings.Default.Folder_DAT_PFile.Equals( String.Empty ) )
                Properties.Settings.Default.Folder_DAT_PFile = Environment.GetFolderPath( Environment.SpecialFolder.CommonApplicationData ) + Path.DirectorySeparatorChar + Application.ProductName;

            ofd.InitialDirectory = Properties.Settings.Default.Folder_DAT_PFile;
            ofd.Multiselect = false;
            ofd.RestoreDirectory = true;

            if( ofd.ShowDialog() != DialogResult.OK )
                return;

            // The full path of the chosen file is saved to the setting only when it differs from
            // the stored value.
            if( !Path.GetFullPath( ofd.FileName ).Equals( Properties.Settings.Default.Folder_DAT_PFile ) )
            {
                Properties.Settings.Default.Folder_DAT_PFile = Path.GetFullPath( ofd.FileName );
                Properties.Settings.Default.Save();
            }

            // Unlike the device path, no log is passed to the analysis, and no log is written to
            // MissionDataPath.
            UNI_EN_13060_10_2 P = new UNI_EN_13060_10_2( ofd.FileName, true , null );

            if( P.ShowDialog() != DialogResult.OK )
                return;

            FillPressureGrid( P );
        }

        /// <summary>
        /// Appends the polynomial to report as "c0 x^0 + c1 x^1 + ...", using the current culture's
        /// number format. It then appends the largest absolute difference between the value
        /// EvalPoly gives at each X and the matching Y. For example, coefficients 1.5 and 2 are
        /// printed as "1.5 x^0 + 2 x^1". With no points, the maximum error is reported as 0.
        /// </summary>
        private void reportPolyFit( double[] coeffs, double[] X, double[] Y )
        {
            for( int i = 0; i < coeffs.Length; i++ )
            {
                if( i != 0 )
                    report.Append( " + " );
                report.Append( coeffs[ i ] );
                report.Append( " x^" );
                report.Append( i );
            }
            report.Append( "\n" );

            double error_max = 0;
            for( int i = 0; i < X.Length; i++ )
            {
                double Yp = Numerics.Polynomial.EvalPoly( coeffs, X[ i ] );
                Yp -= Y[ i ];

                Yp = Math.Abs( Yp );
                if( Yp > error_max )
                    error_max = Yp;
            }

            report.Append( "Maximum error: " );
            report.Append( error_max );
            report.Append( "\n" );
        }

        /// <summary>
        /// t counts temperature rows from zero, but row 0 of sample holds the reference values, so
        /// the row read is t + 1. For example, t = 0 reads row 1. Column 0 of that row is its
        /// temperature. Columns 1 onward pair the row's readings (X) with row 0's reference values
        /// (Y), and these pairs are used to check the fit.
        /// </summary>
        private void reportSingleTemperature( int t, double[] coeffs )
        {
            t++;
            report.Append( "Temperature: " + sample[ t, 0 ] + "\n" );

            // The first column holds the temperature, so a sample with 6 columns yields 5 points.
            int N = sample.GetLength( 1 ) - 1;
            double[] X = new double[ N ];
            double[] Y = new double[ N ];
            for( int j = 0; j < N; j++ )
            {
                X[ j ] = sample[ t, j + 1 ];
                Y[ j ] = sample[ 0, j + 1 ];
            }

            reportPolyFit( coeffs, X, Y );
        }

        /// <summary>
        /// Evaluates a two-level model. Each inner coefficient set is evaluated at temperature t to
        /// give one coefficient of a polynomial, which is then evaluated at count c. With three
        /// inner sets, A has three entries, one from each polynomial in t.
        /// </summary>
        private double calculatePressure( double[][] coeffs, double t, double c )
        {
            double[] A = new double[ coeffs.GetLength( 0 ) ];
            for( int i = 0; i < A.Length; i++ )
                A[ i ] = Numerics.Polynomial.EvalPoly( coeffs[ i ], t );

            return Numerics.Polynomial.EvalPoly( A, c );
        }
        #endregion

        #region UI

        private void dgvPressureVsTemperature_CellFormatting( object sender, DataGridViewCellFormattingEventArgs e )
        {
            // Header cells report an index of -1 and keep their default style.
            if( e.RowIndex < 0 || e.ColumnIndex < 0 )
                return;

            // Cells outside the cellColor bounds fall back to white.
            if( e.RowIndex < cellColor.Length && e.ColumnIndex < cellColor[ 0 ].Length )
            {
                e.CellStyle.BackColor = cellColor[ e.RowIndex ][ e.ColumnIndex ];
            }
            else
                e.CellStyle.BackColor = Color.White;
        }

        #endregion
    }
}
