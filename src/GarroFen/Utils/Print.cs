/*
 * Prints a DYMO label on the LabelWriter whose model name equals the printer name set in
 * SettingsMgr. A matching printer that is disconnected throws. cpt counts the matches, so an empty
 * count reports that the printer was not found. Every error is rethrown with an "Erreur :" prefix.
 */
using GarroFen.Resoucres;
using DYMO.Label.Framework;
using System;


namespace GarroFen.Utils
{
    class Print
    {
        public Print()
        {

        }

        public void PrintMemberCard(DYMO.Label.Framework.Label aLabel)
        {
            try
            {
                Printers printers = new Printers();

                int cpt = 0;
                foreach (IPrinter printer in printers)
                {
                    // if it's a label writer - print a label
                    if (printer is ILabelWriterPrinter)
                    {
                        // Matching uses ModelName, but printing targets printer.Name. If two
                        // connected printers share the configured model, the label prints on each.
                        if (printer.ModelName == AppResources.SettingsMgr.DymoPrinterName)
                        {
                            // Only the configured label printer counts as found.
                            cpt++;
                            if (printer.IsConnected)
                            {
                                aLabel.Print(printer.Name);
                            }
                            else
                            {
                                throw new Exception("DYMO printer not connected : " + AppResources.SettingsMgr.DymoPrinterName);
                            }
                        }
                    }
                }

                if(cpt == 0) { throw new Exception("Printer not found or not installed"); }
            }
            catch (Exception ex)
            {
                // The not-connected and not-found exceptions are wrapped here too, so callers see
                // a single message format.
                throw new Exception("Erreur : " + Environment.NewLine + ex.Message);
            }

            
        }
    }
}
