// Stand-in for the Blend SDK's ActionCommand (Microsoft.Expression.Interactivity.Core), which NuGet does not serve here.
using System;
using Microsoft.Practices.Prism.Commands;

namespace Microsoft.Expression.Interactivity.Core
{
    public sealed class ActionCommand : DelegateCommand
    {
        public ActionCommand(Action action) : base(action)
        {
        }
    }
}
