/*
 * Declares two enums for a custom message box: MyMessageBoxType selects the kind of message and
 * MyMessageBoxButtons selects the button set. The button values 0 to 5 follow the same order and
 * numbers as System.Windows.Forms.MessageBoxButtons, so casting from one to the other keeps the
 * same buttons.
 */
using Microsoft.Win32;

namespace GarroFen.Resoucres
{
	/// <summary>
	/// Enumération des différentes types de messages de dialogue.
	/// 1 - Message d'information.
	/// 2 - Message d'erreur.
	/// 3 - Message de question.
	/// 4 - Message d'exclamation.
	/// 5 - Message d'avertissement.
	/// </summary>
	internal enum MyMessageBoxType 
	{
		/// <summary>
		/// Aucune.
		/// </summary>
		None = 0,
		/// <summary>
		/// Message d'information.
		/// </summary>
		Information = 1,
		/// <summary>
		/// Message d'erreur.
		/// </summary>
		Error = 2,
		/// <summary>
		/// Message de question.
		/// </summary>
		Question = 3,
		/// <summary>
		/// Message d'exclamation.
		/// </summary>
		Exclamation = 4,
		/// <summary>
		/// Message d'avertissement.
		/// </summary>
		Warning = 5,
		/// <summary>
		/// Success
		/// </summary>
		Success = 6,
		/// <summary>
		/// Values 7 to 11 are set explicitly, like those above, so each keeps its number even if
		/// the members are reordered.
		/// </summary>
		Asterisk = 7,
		Hand = 8,
		Stop = 9,
		Critical =10,
		ContinueShopping=11,
		/// <summary>
		/// ReminderYellow and ReminderRed have no explicit value and take 12 and 13 by counting on
		/// from ContinueShopping = 11; inserting a member before them would shift both.
		/// </summary>
		ReminderYellow,
        ReminderRed
	}

	/// <summary>
	/// Enumération des différents boutons de dialogue.
	/// 1 - Bouton "OK".
	/// 2 - Bouton "OK" et "Annuler".
	/// 3 - Bouton "Abandonner", "Réessayer" et "Ignorer".
	/// 4 - Bouton "Oui", "Non" et "Annuler".
	/// 5 - Bouton "Oui" et "Non".
	/// 6 - Bouton "Réessayer" et "Annuler".
	/// </summary>

	internal enum MyMessageBoxButtons 
	{
		/// <summary>
		/// Bouton "OK".
		/// </summary>
		OK = 0,
		/// <summary>
		/// Boutons "OK" et "Annuler".
		/// </summary>
		OKCancel = 1,
		/// <summary>
		/// Boutons "Abandonner", "Réessayer" et "Ignorer".
		/// </summary>
		AbortRetryIgnore = 2,
		/// <summary>
		/// Boutons "Oui", "Non" et "Annuler".
		/// </summary>
		YesNoCancel = 3,
		/// <summary>
		/// Boutons "Oui" et "Non".
		/// </summary>
		YesNo = 4,
		/// <summary>
		/// Boutons "Réessayer" et "Annuler".
		/// </summary>
		RetryCancel = 5
	}
}
