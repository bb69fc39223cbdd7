/*
 * Builds two event files, opens one, then runs the importer twice while a timer answers its
 * dialogs, and compares each resulting card list with an expected string.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Oribos.Engine;

class Test
{
    static int failed;

    // Chooses file, or cancels where it is null; the next tick closes the message box.
    static void Esegui(DatiProgetto progetto, string file, string carte)
    {
        Timer timer = new Timer { Interval = 1000 };
        timer.Tick += delegate {
            // The newest open form is taken as the waiting dialog.
            Form form = Application.OpenForms[Application.OpenForms.Count - 1];
            if (file == null) form.CancelButton.PerformClick();
            else { if (form.ActiveControl is ComboBox) form.ActiveControl.Text = file; form.AcceptButton.PerformClick(); }
        };
        timer.Start();
        new ImportaSicard.Importer().Esegui(progetto.Gara);
        timer.Dispose();
        string s = "";
        // Each competitor adds its card, with R when rented: card 7 rented gives "7R ".
        foreach (var a in progetto.Gara.Atleti.Values) s += a.SiCard + (a.Noleggio0 ? "R " : " ");
        if (s != carte) { failed++; Console.WriteLine("FAIL: " + s); }
    }

    static int Main()
    {
        string gara = Path.GetTempPath() + "gara.og3", altra = Path.GetTempPath() + "altra.og3";
        // The repeated line yields two competitors: AddAtleta compares fresh objects by reference.
        File.WriteAllText(gara, "A;N;1;0;0\nA;N;1;0;0\nE;S;2;0;0\nL;R;3;9;0");
        File.WriteAllText(altra, "A;N;1;7;1\nE;S;4;8;1\nL;R;3;9;1");
        var progetto = new DatiProgetto();
        progetto.Apri(gara);
        Esegui(progetto, null, "0 0 0 9 ");
        // Only the first matching competitor should get card 7, rented.
        Esegui(progetto, altra, "7R 0 0 9 ");
        Console.WriteLine("{0} passed, {1} failed", 2 - failed, failed);
        return failed;
    }
}
