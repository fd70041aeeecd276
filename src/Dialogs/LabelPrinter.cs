/*
 * Prints a DYMO label on every connected LabelWriter whose model name equals
 * CommonHelpers.LogSettings.brs(). Every printer found is counted, so the no-printer error is
 * thrown only when none are installed. If printers exist but none matches, nothing prints and the
 * method returns normally.
 */
using System;
using DYMO.Label.Framework;
using App.Text;

namespace Dialogs
{
    class LabelPrinter
    {

        /// <summary>
        /// Detectar la etiquetadora y mandar imprimir
        /// </summary>
        public void PrintLabel(Label pLabel)
        {
            try
            {
                Printers printers = new Printers();
                int iNumImpresoras = 0;

                foreach (IPrinter printer in printers)
                {
                    iNumImpresoras++;
                    if (printer is ILabelWriterPrinter)
                    {   //  is a label writer
                        if (printer.ModelName == CommonHelpers.LogSettings.brs())
                        {
                            if (printer.IsConnected)
                            {
                                pLabel.Print(printer.Name);

                            }
                            else
                            {
                                // A matching printer that is disconnected throws and ends the
                                // loop, so later matching printers are not tried.
                                throw new Exception(StringTable.LookupString1322() + CommonHelpers.LogSettings.brs());
                            }

                        }
                    }
                }

                if (iNumImpresoras == 0)
                {
                    throw new Exception(StringTable.LookupString1323());
                }

            }
            catch (Exception ex)
            {
                // Each failure, including the two thrown above, is rethrown with a string-table
                // prefix placed before its message.
                throw new Exception(StringTable.GetString19() + Environment.NewLine + ex.Message);
            }
        }
    }
}
