namespace Dialogs;
