namespace GarroFen.Interfaces
{
    /// <summary>
    /// Interface de l'observateur
    /// </summary>
    internal interface IObservateur
    {
        /// <summary>
        /// Méthode Update qui est appélé lorsque la notification est envoyée par un sujet enregistré
        /// </summary>
        /// <param name="subject">Sujet</param>
        void Update(ISujet subject);
    }
}
