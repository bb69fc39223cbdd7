// Does the host program's part: runs the plug-in on an event, then prints its competitors.
using System;
using Oribos.Engine;

class Esempio
{
    [STAThread]
    static void Main(string[] args)
    {
        DatiProgetto progetto = new DatiProgetto();
        progetto.Apri(args[0]);
        new ImportaSicard.Importer().Esegui(progetto.Gara);
        foreach (var atleta in progetto.Gara.Atleti.Values)
            Console.WriteLine("{0} {1} {2} {3}", atleta.Nome, atleta.Cognome, atleta.SiCard, atleta.Noleggio0);
    }
}
