/*
 * Base of the views placed in the main form's panel, switched through Activate.
 */
using System.Windows.Forms;

namespace _Common.Survey.PELTELIN
{
	internal abstract class _MobileControl : UserControl
	{
		internal abstract void Activate(bool activate);
	}
}
