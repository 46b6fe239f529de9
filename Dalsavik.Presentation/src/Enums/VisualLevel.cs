/*
 * Three display levels declared in order, so Normal < Medium < High also holds numerically.
 */
using Dalsavik.Presentation.Tools;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Command;
using Dalsavik.Presentation.Messages;
using Dalsavik.Presentation.ViewModel;
using GalaSoft.MvvmLight.Threading;

namespace Dalsavik.Presentation.Enums
{
    public enum VisualLevel
    {
        Normal,
        Medium,
        High,
    }
}
