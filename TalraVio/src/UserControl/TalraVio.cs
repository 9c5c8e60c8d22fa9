/*
 * Wraps one LinXHelper supplied at construction and hands the same instance back through a
 * getter-only property.
 */
using TalraVio.Tools.Helper;
using System.Windows.Controls;
using System.Windows;
namespace TalraVio.UserControl
{
    public class TalraVio
    {
        private LinXHelper _linxHelper;
        /// <summary>
        /// No null check is made, so passing null makes the property return null.
        /// </summary>
        public TalraVio(LinXHelper linxHelper)
        {
            _linxHelper = linxHelper;
        }

        public LinXHelper LinXHelper
        {
            get
            {
                return _linxHelper;
            }
        }
    }
}
