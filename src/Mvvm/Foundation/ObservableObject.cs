using System;
using System.ComponentModel;
using System.Linq.Expressions;
using Zentevik.GALNENIA.SpeechExec;


namespace SpExec.Core.UI.Wpf.Mvvm.Foundation {
    /// <summary>
    /// Base of view models that notify bindings of property changes.
    /// </summary>
    public abstract class ObservableObject : INotifyPropertyChanged {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Creates the event args for the property that <paramref name="propertyExpression"/> reads,
        /// for example <c>o => o.Value</c>.
        /// </summary>
        public static PropertyChangedEventArgs CreateArgs<T>(Expression<Func<T, object>> propertyExpression) {
            Trace.LogEnter("ObservableObject", "CreateArgs");

            // A value type property arrives boxed, wrapped in a conversion to object.
            Expression body = propertyExpression.Body;
            var conversion = body as UnaryExpression;
            if (conversion != null) body = conversion.Operand;

            return new PropertyChangedEventArgs(((MemberExpression)body).Member.Name);
        }

        /// <summary>
        /// Raises PropertyChanged with the given args.
        /// </summary>
        protected void RaisePropertyChanged(PropertyChangedEventArgs args) {
            Trace.LogEnter("ObservableObject", "RaisePropertyChanged");

            PropertyChanged?.Invoke(this, args);
        }
    }
}
