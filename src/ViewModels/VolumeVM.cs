using System.ComponentModel;
using Zentevik.GALNENIA.SpeechExec;
using SpExec.Core.UI.Wpf.Mvvm.Foundation;


namespace SpExec.Controls.Wpf.Common.ViewModels {
    /// <summary>
    /// Possible selections for Sound Channel
    /// </summary>
    public enum VolumeChannel { Nothing, Left, Right };

    /// <summary>
    /// The volume view model.
    /// </summary>
    public class VolumeVM : ObservableObject {
        private int _Value;
        private VolumeChannel _Channel;

        /// <summary>
        /// Shared event args so each change does not allocate a new instance.
        /// </summary>
        public static readonly PropertyChangedEventArgs _ValueChangedArgs = CreateArgs<VolumeVM>(o => o.Value);
        private static readonly PropertyChangedEventArgs _ChannelChangedArgs = CreateArgs<VolumeVM>(o => o.Channel);

        public VolumeVM() {
            Trace.LogEnter("VolumeVM", "VolumeVM");
        }

        /// <summary>
        /// Gets or sets the channel.
        /// </summary>
        public VolumeChannel Channel {
            get {
                return _Channel;
            }
            set {
                if (_Channel != value) {
                    _Channel = value;
                    RaisePropertyChanged(_ChannelChangedArgs);
                }
            }
        }

        /// <summary>
        /// Gets or sets the volume in percentage.
        /// </summary>
        public virtual int Value {
            get {
                return _Value;
            }
            set {
                if (_Value != value) {
                    _Value = value;
                    RaisePropertyChanged(_ValueChangedArgs);
                }
            }
        }
    }
}
