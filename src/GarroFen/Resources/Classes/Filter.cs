/*
 * Holds one list filter (element, type, an identifier and a free-text extra) and turns it into a
 * short display string. The constructor sets both enums to Null and both strings to "", which
 * toString renders as "". toString maps the element and the type to fixed labels and joins them
 * with " + ". m_Divers supplies the text for the Course and Rank elements and for the OneByID
 * type.
 */
using GarroFen.Resoucres;
using System;
using System.Windows.Forms.VisualStyles;

namespace GarroFen.Resources.Classes
{
    internal class Filter
    {
        FilterElement m_FilterElement;
        FilterType m_FilterType;
        string m_AId;
        /// <summary>
        /// Used by toString as the course or rank name and as the whole type label for OneByID. AId
        /// plays no part in toString.
        /// </summary>
        string m_Divers;

        public FilterElement FilterElement
        {
            get => m_FilterElement;
            set => m_FilterElement = value;
        }

        public FilterType FilterType
        {
            get => m_FilterType;
            set => m_FilterType = value;
        }

        public string AId
        {
            get => m_AId;
            set => m_AId = value;
        }

        public string Divers
        {
            get => m_Divers;
            set => m_Divers = value;
        }

        public Filter()
        {
            m_FilterElement = FilterElement.Null;
            m_FilterType = FilterType.Null;
            m_AId = "";
            m_Divers = "";
        }

        /// <summary>
        /// Returns "" when the element is Null or unmapped, even if a type is set, because the type
        /// label is only appended to a non-empty element label. For example, Subscription with Exp
        /// gives "Abonnements + expirés", and Course with Divers "A" and ExpIn7d gives "Cours + A +
        /// expirés dans J-7".
        /// </summary>
        public string toString()
        {
            String lTampon ="";

            String lFilterElement = "";

            if (m_FilterElement != FilterElement.Null)
            {
                switch (m_FilterElement)
                {
                    case FilterElement.Subscription:
                        lFilterElement = "Abonnements";
                        break;
                    case FilterElement.Insurance:
                        lFilterElement = "Assurances";
                        break;
                    case FilterElement.Members:  
                        lFilterElement = "Membres";
                        break;
                    case FilterElement.Course:
                        lFilterElement = "Cours + " + m_Divers;
                        break;
                    case FilterElement.Rank:
                        lFilterElement = "Grade + " + m_Divers;
                        break;
                    case FilterElement.Divers:
                        lFilterElement = "Divers";
                        break;
                    default:
                        lFilterElement = "";
                        break;

                }

            }

            String lFilterType = "";

            if (m_FilterType != FilterType.Null)
            {
                switch (m_FilterType)
                {
                    case FilterType.All:
                        lFilterType = "tous";
                        break;
                    case FilterType.Exp:
                        lFilterType = "expirés";
                        break;
                    case FilterType.ExpIn7d:
                        lFilterType = "expirés dans J-7";
                        break;
                    case FilterType.ExpIn14d:
                        lFilterType = "expirés dans J-14";
                        break;
                    case FilterType.ExpIn30d:
                        lFilterType = "expirés dans J-30";
                        break;
                    case FilterType.Valid:
                        lFilterType = "valides";
                        break;
                    case FilterType.MemberName:
                        lFilterType = "Nom/Prénom";
                        break;
                    case FilterType.NatNumber:
                        lFilterType = "N° nat.";
                        break;
                    case FilterType.ExpLess1m:
                        lFilterType = "expirés dans le mois";
                        break;
                    case FilterType.ExpLess2m:
                        lFilterType = "expirés dans les 2 mois";
                        break;
                    case FilterType.ExpLess3m:
                        lFilterType = "expirés dans les 3 mois";
                        break;
                    case FilterType.Absents:
                        lFilterType = "absents de longue durée";
                        break;
                    case FilterType.OneByID:
                        // An empty m_Divers makes this label empty, so the result falls back to
                        // the element label alone.
                        lFilterType = m_Divers;
                        break;

                    default:
                        lFilterType = "";
                        break;

                }

            }

            // Both parts are present here, so Members with All reads "Membres + tous".
            if (lFilterElement != "" && lFilterType != "")
            {
                lTampon = lFilterElement + " + " + lFilterType;
            }
            else if (lFilterElement != "")
            {
                lTampon = lFilterElement;
            }

            return lTampon;
        }


    }
}
