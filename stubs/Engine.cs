// Stand-in for the host program's engine: only what the plug-in and the example call.
using System.Collections.Generic;
using System.IO;
using Oribos.Engine.Dati;

namespace Oribos.Engine.Plugins
{
    public interface IOribosPlugin
    {
        void Esegui(DatiGara gara);
    }
}

namespace Oribos.Engine.Dati
{
    public class DatiAtleta
    {
        public string Nome, Cognome, Data;
        public int SiCard;
        public bool Noleggio0;

        // The stand-in has no fee rules.
        public void RicalcolaQuota(DatiGara gara) { }
    }

    public class DatiGara
    {
        public Dictionary<int, DatiAtleta> Atleti = new Dictionary<int, DatiAtleta>();

        public void AddAtleta(DatiAtleta atleta)
        {
            if (!Atleti.ContainsValue(atleta))
                Atleti.Add(Atleti.Count + 1, atleta);
        }
    }
}

namespace Oribos.Engine
{
    // An event file: a line a competitor, Nome;Cognome;Data;SiCard;Noleggio0 (1 or 0).
    public class DatiProgetto
    {
        public DatiGara Gara = new DatiGara();

        public void Apri(string file)
        {
            foreach (string riga in File.ReadAllLines(file))
            {
                string[] c = riga.Split(';');
                Gara.AddAtleta(new DatiAtleta { Nome = c[0], Cognome = c[1], Data = c[2], SiCard = int.Parse(c[3]), Noleggio0 = c[4] == "1" });
            }
        }
    }
}
