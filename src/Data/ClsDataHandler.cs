/*
 * Saves lists of teachers and students to pipe-delimited text files, one member per line with
 * eight fields, and rebuilds the lists from them. Each reader creates a default object, then
 * overwrites it field by field through the property setters, so validation runs again on load.
 * Numbers are written and parsed with the current culture, and the type is stored by its enum
 * name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WinFenreRix.Bus;

namespace WinFenreRix.Data
{
    public class ClsDataHandler
    {
        /// <summary>
        /// Relative paths, resolved against the process's current working directory.
        /// </summary>
        private static string filePathProfs = "../../data/Profs.txt";
        private static string filePathEtudiants = "../../data/Etudiants.txt";

        // ecrit la liste des profs dans le fichier.
        public static void WriteToFile(List<ClsProf> mesProfs)
        {
            // CreateText truncates or creates the file, so it holds exactly the given list, and an
            // empty list leaves an empty file.
            using (StreamWriter writer = File.CreateText(filePathProfs))
            {
                // Field order must match the indexes the readers parse: id, nom, prenom, type,
                // assurance, heure, taux, salaire.
                foreach (ClsProf prof in mesProfs)
                    writer.WriteLine(prof.Id + "|" + prof.Nom + "|" + prof.Prenom + "|" + prof.Type + "|" + prof.SocialAssur + "|" + prof.Heure + "|" + prof.Taux + "|" + prof.Salaire);
            }
        }

        // lit la liste des profs a partir du fichier.
        public static List<ClsProf> ReadFroFile()
        {
            List<ClsProf> profs = new List<ClsProf>();
            // Throws if the file is missing; the reader is disposed even when a line fails to parse.
            using StreamReader reader = new StreamReader(filePathProfs);
            string ligne = null;
            while ((ligne = reader.ReadLine()) != null)
            {
                // The default constructor advances the Sequence counter before Id is replaced from
                // the file.
                ClsProf prof = new ClsProf();
                // A malformed line throws FormatException or IndexOutOfRangeException, and no
                // partial list is returned.
                string[] champs = ligne.Split('|');
                prof.Id = int.Parse(champs[0]);
                // A stored name that fails the format check throws ClsGeEx.
                prof.Nom = champs[1];
                prof.Prenom = champs[2];
                prof.Type = (EnumType)Enum.Parse(typeof(EnumType), champs[3]);
                prof.SocialAssur = int.Parse(champs[4]);
                prof.Heure = double.Parse(champs[5]);
                prof.Taux = double.Parse(champs[6]);
                // The salary is restored as saved, not recomputed.
                prof.Salaire = double.Parse(champs[7]);
                profs.Add(prof);
            }
            return profs;
        }

        // ecrit la liste des etudiants dans le fichier.
        public static void WriteToFile2(List<ClsEtudiant> mesEtudiants)
        {
            using (StreamWriter writer = File.CreateText(filePathEtudiants))
            {
                foreach (ClsEtudiant etudiant in mesEtudiants)
                    writer.WriteLine(etudiant.Id + "|" + etudiant.Nom + "|" + etudiant.Prenom + "|" + etudiant.Type + "|" + etudiant.SocialAssur + "|" + etudiant.FraisAdmis + "|" + etudiant.FraisSession + "|" + etudiant.SoldeE);
            }
        }

        // lit la liste des etudiants a partir du fichier.
        public static List<ClsEtudiant> ReadFroFile2()
        {
            List<ClsEtudiant> etudiants = new List<ClsEtudiant>();
            using StreamReader reader = new StreamReader(filePathEtudiants);
            string ligne = null;
            while ((ligne = reader.ReadLine()) != null)
            {
                // The default fees are overwritten below. Montant is not saved, so it stays 0.
                ClsEtudiant etudiant = new ClsEtudiant();
                string[] champs = ligne.Split('|');
                etudiant.Id = int.Parse(champs[0]);
                etudiant.Nom = champs[1];
                etudiant.Prenom = champs[2];
                etudiant.Type = (EnumType)Enum.Parse(typeof(EnumType), champs[3]);
                etudiant.SocialAssur = int.Parse(champs[4]);
                etudiant.FraisAdmis = double.Parse(champs[5]);
                etudiant.FraisSession = double.Parse(champs[6]);
                etudiant.SoldeE = double.Parse(champs[7]);
                etudiants.Add(etudiant);
            }
            return etudiants;
        }
    }
}
