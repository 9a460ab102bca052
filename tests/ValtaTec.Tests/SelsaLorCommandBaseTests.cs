using System.Collections.Generic;
using ValtaTec.CommandBase;
using Xunit;

namespace ValtaTec.Tests
{
    public class SelsaLorCommandBaseTests
    {
        class RecordingCommand : SelsaLorCommandBase
        {
            public readonly List<string> Steps = new List<string>();

            /// <summary>
            /// Each step records the parameter, so the list proves both the order and that one
            /// parameter reaches all three steps.
            /// </summary>
            protected override void OnPreExecute(object param) { Steps.Add("pre:" + param); }

            protected override void OnExecute(object param) { Steps.Add("execute:" + param); }

            protected override void OnPostExecute(object param) { Steps.Add("post:" + param); }
        }

        [Fact]
        public void Execute_RunsThePreExecuteAndPostStepsInOrderWithTheParameter()
        {
            RecordingCommand command = new RecordingCommand();

            command.Execute("menu");

            // CanExecute ignores its parameter, so null is accepted.
            Assert.True(command.CanExecute(null));
            Assert.Equal(new[] { "pre:menu", "execute:menu", "post:menu" }, command.Steps);
        }
    }
}
