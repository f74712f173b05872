using System;

namespace WinFenreRix.Bus
{
    /// <summary>
    /// Shared base for teachers and students; Id, Nom and Prenom are checked when they are set.
    /// </summary>
    public abstract class ClsMembre:IPayable
    {
        private int id;
        private string nom;
        private string prenom;
        private EnumType type;
        private int socialAssur;

        /// <summary>
        /// Each subclass defines what its payment is and may store the result as a side effect.
        /// </summary>
        public abstract double GetPayment();

        /// <summary>
        /// encapsule id de l'etudiant ou du prof
        /// </summary>
        public int Id
        {
            get => id;
            set
            {
                ClsValid.validId(value);
                id = value;
            }
        }

        /// <summary>
        /// encapsule nom de l'etudiant ou du prof
        /// </summary>
        public string Nom { get => nom; set { ClsValid.validName(value); nom = value; } }

        /// <summary>
        /// encapsule prenom de l'etudiant ou du prof
        /// </summary>
        public string Prenom { get => prenom; set { ClsValid.validName(value); prenom = value; } }

        /// <summary>
        /// encapsule type Enum de l'etudiant ou du prof
        /// </summary>
        public EnumType Type { get => type; set => type = value; }

        /// <summary>
        /// encapsule socialAssur de l'etudiant ou du prof
        /// </summary>
        public int SocialAssur { get => socialAssur; set => socialAssur = value; }

        /// <summary>
        /// constructeur par defaut.
        /// </summary>
        public ClsMembre() 
        {
            // Each default-built member takes the next sequence number, so every default
            // construction advances the counter, even when the id is overwritten later.
            id = Sequence.IncrementerId();
            nom = "indefini";
            prenom = "indefini";
            type = EnumType.Indefini;
            socialAssur = 0;
        }

        /// <summary>
        /// constructeur specialise.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="nom"></param>
        /// <param name="prenom"></param>
        /// <param name="type"></param>
        /// <param name="assur"></param>

        public ClsMembre(int id, string nom, string prenom, EnumType type, int assur)
        {
            // Assigning through the properties makes the specialised constructor reject a negative
            // id or a malformed name, and such an object is never built.
            Id = id;
            Nom = nom;
            Prenom = prenom;
            // Type and SocialAssur have no validation, so any value is accepted.
            Type = type;
            SocialAssur = assur;
        }

        /// <summary>
        /// retourn des informations sur l'etudiant ou le prof
        /// </summary>
        /// <returns></returns>
        public override string ToString() => Id + "\t" + Nom + "\t" + Prenom + "\t" + Type + "\t" + SocialAssur;
    }
}
