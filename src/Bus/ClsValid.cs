using System.Text.RegularExpressions;

namespace WinFenreRix.Bus
{
    /// <summary>
    /// Static checks that throw ClsGeEx on bad input and return nothing on success.
    /// </summary>
    public class ClsValid:ClsGeEx
    {
        // verifie si le nom respect le bon format.
        public static void validName(string name)
        {
            // Three to thirty ASCII letters, each optionally followed by one whitespace character,
            // e.g. "Jean Luc" passes and "Jo" or "O'Neil" fail; a null name throws from Regex
            // rather than ClsGeEx.
            if (!Regex.IsMatch(name, "^([a-zA-Z]\\s?){3,30}$"))
                throw new ClsGeEx("N'entrez que des lettres. Le nom doit etre entre 3 et 30 caracteres.");

        }

        // verifie si id est positif.
        public static void validId(int id)
        {
            // Zero and every positive id pass; only a negative id is rejected.
            if (id < 0)
                throw new ClsGeEx("Enter un id > 1000");
        }

        // verifie si value est positif.
        public static void validTauxHorraire(double value)
        {
            // Zero passes; only negative values are rejected.
            if (value < 0.0)
                throw new ClsGeEx("Enter une valeur superieure a 0.");
        }
    }
}
