/*
 * Lets the user pick a saved project file, opens it, and copies the SiCard and Noleggio0 values
 * from its athletes onto current race athletes that match by Nome, Cognome and Data, then shows
 * how many were updated.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Oribos.Engine.Plugins;
using Oribos.Engine;
using Oribos.Engine.Dati;

namespace ImportaSicard
{
    public class Importer : IOribosPlugin
    {
        #region IOribosPlugin Members


        public void Esegui(DatiGara gara)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Oribos files (.og3)|*og3|All Files (*.*)|*.*";
            dlg.Multiselect = false;

            // FileName is read before Dispose so the chosen path is kept; on cancel the method
            // returns before opening anything.
            DialogResult dr = dlg.ShowDialog();
            string file = dlg.FileName;
            dlg.Dispose();

            if (dr != DialogResult.OK)
                return;

            DatiProgetto datiProgetto = new DatiProgetto();
            datiProgetto.Apri(file);

            Dictionary<int, DatiAtleta> atleti1 = datiProgetto.Gara.Atleti;

            Dictionary<int, DatiAtleta> atleti = gara.Atleti;

            int iUpd = 0;

            // Every loaded athlete is compared with every current one; break stops at the first
            // match, so each loaded athlete updates at most one athlete, and matches whose SiCard
            // already agrees are skipped and not counted.
            foreach( KeyValuePair<int, DatiAtleta> atleta1 in atleti1 )
            {
                foreach (KeyValuePair<int, DatiAtleta> atleta in atleti)
                {
                    if( atleta.Value.Nome == atleta1.Value.Nome &&
                        atleta.Value.Cognome == atleta1.Value.Cognome &&
                        atleta.Value.Data == atleta1.Value.Data && 
                        atleta1.Value.SiCard != atleta.Value.SiCard)
                    {
                        atleta.Value.SiCard = atleta1.Value.SiCard;
                        atleta.Value.Noleggio0 = atleta1.Value.Noleggio0;
                        // The quota is recomputed after Noleggio0 changes, and the updated athlete
                        // is then passed back to the race through AddAtleta.
                        atleta.Value.RicalcolaQuota( gara );
                        gara.AddAtleta(atleta.Value);
                        iUpd++;
                        break;
                    }
                }
            }

            MessageBox.Show( string.Format("Assegnate {0} sicard", iUpd ));
        }

        #endregion
    }
}
