using System;
using System.Windows.Forms;

namespace N64mapconverter.domain
{
	/// <summary>
	/// The UI the domain controller calls back into.
	/// </summary>
	public interface UI
	{
		void showMessage(String message, MessageBoxIcon icon);

		/// <summary>
		/// Returns true for OK or Yes.
		/// </summary>
		Boolean showQuestionMessage(String message, Boolean okcancel);

		void update(Boolean refreshUI);
	}
}
