/*
 * Saves professors and students with ClsDataHandler, reads them back and compares them, and checks
 * the exceptions for a missing file and for malformed lines. Each test gets a fresh random temp
 * root. The constructor points the current directory into it, so ClsDataHandler's relative paths
 * land in that root's data/. Dispose undoes this.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WinFenreRix.Bus;
using WinFenreRix.Data;
using Xunit;

namespace WinFenreRix.Tests
{
    // Each test runs two levels below a temporary folder holding data/, so "../../data" never
    // reaches the shipped data/.
    [Collection("Sequence")]
    public class DataTests : IDisposable
    {
        private readonly string racine = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// The original directory is kept so Dispose can return to it.
        /// </summary>
        private readonly string ancien = Directory.GetCurrentDirectory();

        public DataTests()
        {
            Directory.CreateDirectory(Path.Combine(racine, "data"));
            Directory.CreateDirectory(Path.Combine(racine, "a", "b"));
            Directory.SetCurrentDirectory(Path.Combine(racine, "a", "b"));
        }

        public void Dispose()
        {
            // The directory is restored before the root is deleted, so later code does not run
            // from a removed folder.
            Directory.SetCurrentDirectory(ancien);
            Directory.Delete(racine, true);
        }

        [Fact]
        public void ProfsAreSavedAndReadBack()
        {
            ClsProf prof = new ClsProf(1001, "Jean Luc", "Gagnon", EnumType.Professeur, 987654321, 37.5, 40.25);
            // Called before saving so Salaire holds 37.5 × 40.25 = 1509.375.
            prof.GetPayment();

            // The default professor checks that an Indefini type survives the round trip.
            ClsDataHandler.WriteToFile(new List<ClsProf> { prof, new ClsProf() });
            List<ClsProf> lus = ClsDataHandler.ReadFroFile();

            Assert.Equal(2, lus.Count);
            Assert.Equal(prof.ToString(), lus[0].ToString());
            Assert.Equal(37.5, lus[0].Heure);
            Assert.Equal(40.25, lus[0].Taux);
            Assert.Equal(1509.375, lus[0].Salaire);
            Assert.Equal(EnumType.Indefini, lus[1].Type);
        }

        [Fact]
        public void EtudiantsAreSavedAndReadBack()
        {
            ClsEtudiant etudiant = new ClsEtudiant(2001, "Sophie", "Roy", EnumType.Etudiant, 111222333, 1200.5, 4800.0);
            etudiant.Montant = 750.0;
            // Starting from a zero balance, this payment makes SoldeE 750. After reloading, SoldeE
            // is kept but Montant comes back as 0.
            etudiant.GetPayment();

            ClsDataHandler.WriteToFile2(new List<ClsEtudiant> { etudiant });
            List<ClsEtudiant> lus = ClsDataHandler.ReadFroFile2();

            Assert.Single(lus);
            Assert.Equal(etudiant.ToString(), lus[0].ToString());
            Assert.Equal(750.0, lus[0].SoldeE);
            Assert.Equal(0, lus[0].Montant);
        }

        [Fact]
        public void MissingOrBadFilesThrow()
        {
            // The fresh data/ folder has no Etudiants.txt yet.
            Assert.Throws<FileNotFoundException>(() => ClsDataHandler.ReadFroFile2());

            // A three-field line is too short for the reader, which throws
            // IndexOutOfRangeException.
            File.WriteAllText("../../data/Profs.txt", "1001|Marie|Tremblay\n");
            Assert.Throws<IndexOutOfRangeException>(() => ClsDataHandler.ReadFroFile());

            // "Directeur" is not an EnumType name, and the test expects ArgumentException.
            File.WriteAllText("../../data/Etudiants.txt", "2001|Sophie|Roy|Directeur|1|1000|5000|0\n");
            Assert.Throws<ArgumentException>(() => ClsDataHandler.ReadFroFile2());
        }
    }
}
