/*
 * Member kinds, and the payment contract every member implements.
 */
namespace WinFenreRix.Bus
{
    public enum EnumType
    {
        Professeur,
        Etudiant,
        Indefini
    }

    public interface IPayable
    {
        double GetPayment();
    }
}
