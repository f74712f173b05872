/*
 * Checks the payment rules, field validation and default ids of ClsProf and ClsEtudiant, plus the
 * name rule in ClsValid.validName. Rejected input must raise ClsGeEx, and some messages are
 * matched exactly. The default-id test resets the shared Sequence counter before it counts on
 * specific ids.
 */
using WinFenreRix.Bus;
using Xunit;

namespace WinFenreRix.Tests
{
    // Sequence is process-wide, so every test class shares one collection and none runs in parallel.
    [Collection("Sequence")]
    public class BusTests
    {
        [Fact]
        public void ProfPayIsHoursTimesRateKeptInSalaire()
        {
            ClsProf prof = new ClsProf(1001, "Marie", "Tremblay", EnumType.Professeur, 123, 35.0, 42.5);

            // 35.0 hours × 42.5 = 1487.5. GetPayment also stores the result in Salaire, and it
            // appears as the last tab-separated field of ToString.
            Assert.Equal(1487.5, prof.GetPayment());
            Assert.Equal(1487.5, prof.Salaire);
            Assert.EndsWith("\t1487.5", prof.ToString());
        }

        [Fact]
        public void EtudiantPaymentAddsMontantToRunningBalance()
        {
            ClsEtudiant etudiant = new ClsEtudiant(2001, "Sophie", "Roy", EnumType.Etudiant, 456, 1000.0, 5000.0);
            etudiant.SoldeE = 500;
            etudiant.Montant = 200;

            // 500 + 200 = 700, then the second call gives 700 + 200 = 900. The balance accumulates
            // across calls and Montant is not cleared.
            Assert.Equal(700, etudiant.GetPayment());
            Assert.Equal(900, etudiant.GetPayment());
        }

        [Fact]
        public void BadInputIsRejectedWithClsGeEx()
        {
            ClsProf prof = new ClsProf();
            ClsEtudiant etudiant = new ClsEtudiant();

            // "Jo" fails the 3-to-30-letter name rule.
            Assert.Equal("N'entrez que des lettres. Le nom doit etre entre 3 et 30 caracteres.", Assert.Throws<ClsGeEx>(() => prof.Nom = "Jo").Message);
            Assert.Equal("Enter un id > 1000", Assert.Throws<ClsGeEx>(() => prof.Id = -1).Message);
            Assert.Equal("Enter une valeur superieure a 0.", Assert.Throws<ClsGeEx>(() => prof.Taux = -0.01).Message);
            Assert.Throws<ClsGeEx>(() => etudiant.FraisSession = -1);
            // The five-argument constructor still validates the id.
            Assert.Throws<ClsGeEx>(() => new ClsProf(-5, "Marie", "Tremblay", EnumType.Professeur, 1));
            // The apostrophe in "O'Neil" fails the letters-only name pattern.
            Assert.Throws<ClsGeEx>(() => new ClsProf(1, "Marie", "O'Neil", EnumType.Professeur, 1, 10, 20));
            Assert.Throws<ClsGeEx>(() => new ClsProf(1, "Marie", "Tremblay", EnumType.Professeur, 1, -1, 20));
            Assert.Throws<ClsGeEx>(() => new ClsEtudiant(1, "Sophie", "Roy", EnumType.Etudiant, 1, 1000, -1));
        }

        [Fact]
        public void DefaultMembersTakeNextSequenceIdAndDefaults()
        {
            // After setId(5000), default constructions take 5000, 5001 and 5002 in order, whatever
            // the member type.
            Sequence.setId(5000);
            ClsProf prof = new ClsProf();
            ClsEtudiant etudiant = new ClsEtudiant();

            Assert.Equal(5000, prof.Id);
            Assert.Equal(5001, etudiant.Id);
            Assert.Equal(5002, new ClsProf().Id);
            Assert.Equal(0, prof.Salaire);
            // A default professor has Salaire 0 until GetPayment fills it with 920.00.
            Assert.Equal(920.00, prof.GetPayment());
            Assert.Equal(1000.00, etudiant.FraisAdmis);
            Assert.Equal(5000.00, etudiant.FraisSession);
        }

        /// <summary>
        /// Bounds are 3 and 30 letters inclusive. Single spaces between words pass, but doubled
        /// spaces and digits fail.
        /// </summary>
        [Theory]
        [InlineData("Abc", true)]
        [InlineData("Jean Luc", true)]
        [InlineData("Abcdefghijklmnopqrstuvwxyzabcd", true)]
        [InlineData("Abcdefghijklmnopqrstuvwxyzabcde", false)]
        [InlineData("Ab", false)]
        [InlineData("Jean  Luc", false)]
        [InlineData("Jean3", false)]
        public void ValidNameBoundsAndPattern(string name, bool valid)
        {
            System.Exception ex = Record.Exception(() => ClsValid.validName(name));

            if (valid)
                Assert.Null(ex);
            else
                Assert.IsType<ClsGeEx>(ex);
        }

        [Fact]
        public void ZeroPassesValidIdAndValidTauxHorraire()
        {
            // The constructor accepts id 0, and zero hours times zero rate pays 0.
            Assert.Equal(0, new ClsProf(0, "Marie", "Tremblay", EnumType.Professeur, 1, 0, 0).GetPayment());
        }
    }
}
