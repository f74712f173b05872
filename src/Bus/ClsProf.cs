/*
 * Teacher member paid by the hour. GetPayment computes Taux × Heure, writes it into Salaire (whose
 * setter rejects negatives) and returns it. Salaire, which ToString shows, stays 0 until
 * GetPayment runs or it is set directly. The default constructor gives 40 × 23 = 920, while the
 * five-argument one leaves hours and rate at 0, so the payment is 0.
 */
namespace WinFenreRix.Bus
{
    public class ClsProf:ClsMembre
    {
        private double heure;
        private double taux;
        private double salaire;

        /// <summary>
        /// encapsule heure.
        /// </summary>
        public double Heure { get => heure; set { ClsValid.validTauxHorraire(value); heure = value; } }
        /// <summary>
        /// encapsule taux.
        /// </summary>
        public double Taux { get => taux; set{ ClsValid.validTauxHorraire(value); taux = value; } }

        /// <summary>
        /// encapsule salaire.
        /// </summary>
        public double Salaire { get => salaire; set { ClsValid.validTauxHorraire(value); salaire = value; } }

        public ClsProf()
        {
            heure = 40.0;
            taux = 23.00;
        }

        public ClsProf(int id, string nom, string prenom, EnumType type, int assur):base(id, nom, prenom, type, assur) { }

        /// <summary>
        /// Goes through the setters, so a negative hour count or rate throws ClsGeEx.
        /// </summary>
        public ClsProf(int id, string nom, string prenom, EnumType type, int assur, double heure, double taux) : base(id, nom, prenom, type, assur)
        {
            Heure = heure;
            Taux = taux;
        }

        // retourn le salaire.
        public override double GetPayment() => Salaire = Taux * Heure;

        // retourn des information sur le prof.
        public override string ToString() => base.ToString() + "\t" + Salaire;
    }   
}
