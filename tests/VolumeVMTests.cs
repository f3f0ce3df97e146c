/*
 * Checks that VolumeVM raises PropertyChanged only when a property's value actually changes.
 */
using System.Collections.Generic;
using SpExec.Controls.Wpf.Common.ViewModels;
using Xunit;


namespace SpExec.Controls.Wpf.Common.Tests {
    public class VolumeVMTests {
        [Fact]
        public void SettingAPropertyRaisesItsNameOnceAndTheSameValueNothing() {
            var vm = new VolumeVM();
            var raised = new List<string>();
            vm.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

            vm.Value = 40;
            vm.Value = 40;
            vm.Channel = VolumeChannel.Left;
            vm.Channel = VolumeChannel.Left;

            // Each second set repeats the value just set, so only the first of each pair is
            // expected to raise.
            Assert.Equal(new[] { "Value", "Channel" }, raised);
        }
    }
}
