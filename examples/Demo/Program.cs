/*
 * Runs the library as a console program. It creates two professors and two students and prints
 * each one's pay or balance. It then saves both lists with ClsDataHandler, prints what reading
 * them back returns, and shows a rejected name change.
 */
using System;
using System.Collections.Generic;
using WinFenreRix.Bus;
using WinFenreRix.Data;

// Plays the library's caller: builds members, pays them, saves and reads back both lists.
List<ClsProf> profs = new List<ClsProf>
{
    new ClsProf(1001, "Marie", "Tremblay", EnumType.Professeur, 123456789, 35.0, 42.50),
    new ClsProf(1002, "Jean Luc", "Gagnon", EnumType.Professeur, 987654321, 20.0, 38.00)
};
List<ClsEtudiant> etudiants = new List<ClsEtudiant>
{
    new ClsEtudiant(2001, "Sophie", "Roy", EnumType.Etudiant, 111222333, 1000.00, 5000.00),
    new ClsEtudiant(2002, "Karim", "Haddad", EnumType.Etudiant, 444555666, 1200.00, 4800.00)
};
// Only the first student gets a Montant before the balances print.
etudiants[0].Montant = 750.00;

foreach (ClsProf prof in profs)
    Console.WriteLine(prof.Nom + " " + prof.Prenom + " : paie " + prof.GetPayment());
foreach (ClsEtudiant etudiant in etudiants)
    Console.WriteLine(etudiant.Nom + " " + etudiant.Prenom + " : solde " + etudiant.GetPayment());

ClsDataHandler.WriteToFile(profs);
ClsDataHandler.WriteToFile2(etudiants);

Console.WriteLine("Relus de data/ :");
foreach (ClsProf prof in ClsDataHandler.ReadFroFile())
    Console.WriteLine(prof);
foreach (ClsEtudiant etudiant in ClsDataHandler.ReadFroFile2())
    Console.WriteLine(etudiant);

try
{
    // "Al" has two letters, which is below the three-letter minimum, so the setter throws ClsGeEx.
    profs[0].Nom = "Al";
}
catch (ClsGeEx ex)
{
    Console.WriteLine("Refuse : " + ex.Message);
}
