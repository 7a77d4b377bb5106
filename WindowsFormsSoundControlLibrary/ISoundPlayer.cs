/*
 * Defines the base player contract, exposing playing state that observers can watch through
 * property-change notifications.
 */
using System.ComponentModel;

namespace WindowsFormsSoundControlLibrary
{
    public interface ISoundPlayer : INotifyPropertyChanged
    {
        bool IsPlaying { get; }
    }
}
