using System;
using System.Windows.Data;
using System.Globalization;
using System.Windows.Media;
using Dalsavik.Presentation.Enums;

namespace Dalsavik.Windows.UI.Converters {
    /// <summary>
    /// OnLine is green, DnD red and OffLine gray. Any other state, or a value that is
    /// not a PresenceState, gives transparent. A new brush is returned on every call.
    /// </summary>
    public class StateColorConverter : IValueConverter {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            Color color = Colors.Transparent;
            if (value is PresenceState) {
                switch ((PresenceState)value) {
                    case PresenceState.OnLine:
                        color = Colors.Green;
                        break;

                    case PresenceState.DnD:
                        color = Colors.Red;
                        break;

                    case PresenceState.OffLine:
                        color = Colors.Gray;
                        break;
                }
            }
            return new SolidColorBrush(color);
        }
        /// <summary>
        /// One-way only.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotImplementedException();
        }

        #endregion
    }
}
