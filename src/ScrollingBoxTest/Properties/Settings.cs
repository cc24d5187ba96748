/*
 * Extends the generated settings so every property change, after the base handling, also raises a
 * matching NameChanged event, which Form1's bindings subscribe to.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace ScrollingBoxTest.Properties {
    
    internal sealed partial class Settings {

        // Mono's bindings follow <setting>Changed events, not PropertyChanged: these carry a change to Form1's bindings
#pragma warning disable 67
        public event EventHandler BackColourChanged, FontChanged, TextYAlignChanged, TextColorChanged, ClockChanged, txtPortChanged;
#pragma warning restore 67
        
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }

        protected override void OnPropertyChanged(object sender, PropertyChangedEventArgs e) {
            base.OnPropertyChanged(sender, e);
            // A field-like event is backed by a private field of the same name: Font finds
            // FontChanged, which is null with no subscribers; PPT has no event, so nothing is
            // raised.
            FieldInfo changed = typeof(Settings).GetField(e.PropertyName + "Changed", BindingFlags.Instance | BindingFlags.NonPublic);
            EventHandler handler = changed == null ? null : (EventHandler)changed.GetValue(this);
            if (handler != null) {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
