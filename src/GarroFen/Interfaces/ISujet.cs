using System;

namespace GarroFen.Interfaces
{
    /// <summary>
    /// Interface du Sujet
    /// </summary>
    internal interface ISujet
    {
        /// <summary>
        /// Méthode qui gére l'enregistrement d'un observateur
        /// </summary>
        /// <param name="observateur">Observateur</param>
        /// <returns>Element 'Descendable' pour gerer la désinscription</returns>
        IDisposable EnregistreObservateur(IObservateur observateur);

        /// <summary>
        /// Méthode qui gére le désenregistrement d'un observateur
        /// </summary>
        /// <param name="observateur">Observateur</param>
        void SupprimeObservateur(IObservateur observateur);

        /// <summary>
        /// Méthode pour notifier la valeur à tous les observateurs
        /// </summary>
        void NotifieObservateurs();
    }
}
