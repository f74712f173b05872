/*
 * Student member that adds admission and session fees plus a running balance to the shared member
 * data. The fee setters reject negative values by throwing ClsGeEx, while SoldeE and Montant
 * accept any value. GetPayment adds Montant to SoldeE, stores the sum back and returns it, so each
 * call grows the balance again: with SoldeE 0 and Montant 200, two calls return 200 then 400.
 */
namespace WinFenreRix.Bus
{
    public class ClsEtudiant : ClsMembre
    {
        private double soldeE;
        private double montant;
        private double fraisAdmis;
        private double fraisSession;

        /// <summary>
        /// encapsule fraisAdmis.
        /// </summary>
        public double FraisAdmis { get => fraisAdmis; set { ClsValid.validTauxHorraire(value); fraisAdmis = value; } }

        /// <summary>
        /// encapsule fraisSession.
        /// </summary>
        public double FraisSession { get => fraisSession; set { ClsValid.validTauxHorraire(value); fraisSession = value; } }

        /// <summary>
        /// encapsule soldeE
        /// </summary>
        public double SoldeE { get => soldeE; set => soldeE = value; }

        /// <summary>
        /// encapsule montant.
        /// </summary>
        public double Montant { get => montant; set => montant = value; }

        /// <summary>
        /// The base default constructor also runs, drawing the next Sequence id and placeholder
        /// names.
        /// </summary>
        public ClsEtudiant() 
        { 
            fraisAdmis = 1000.00;
            fraisSession = 5000.00;
        }

        /// <summary>
        /// Leaves both fees at 0.
        /// </summary>
        public ClsEtudiant(int id, string nom, string prenom, EnumType type, int assur) : base(id, nom, prenom, type, assur) { }

        /// <summary>
        /// Goes through the setters, so a negative fee throws ClsGeEx.
        /// </summary>
        public ClsEtudiant(int id, string nom, string prenom, EnumType type, int assur, double fraisA, double fraisS) : base(id, nom, prenom, type, assur)
        {
            FraisAdmis = fraisA;
            FraisSession = fraisS;
        }

        /// <summary>
        /// retourn le paiement.
        /// </summary>
        /// <returns></returns>
        public override double GetPayment() => SoldeE = SoldeE + montant;

        /// <summary>
        /// retourn des informations sur l'etudiant.
        /// </summary>
        /// <returns></returns>
        public override string ToString() => base.ToString() + "\t" + FraisAdmis + "\t" + FraisSession;
    }
}
