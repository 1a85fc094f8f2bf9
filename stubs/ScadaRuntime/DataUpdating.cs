// Stand-in for the outside SCADA runtime (ESG.RcWare.SCADA.Runtime), written from its callers
// in src/. Only the types and members that the files in src/ use are here.
//
// Shared.DataUpdating: the items a driver updates and the lists they are registered in.
using System.Collections.Generic;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace ESG.RcWare.SCADA.Runtime.Shared.DataUpdating
{
    /// <summary>Wraps one variable for a driver's UpdateItem and WriteItem.</summary>
    public class UpdaterItem
    {
        internal readonly CommunicationVariable Variable;

        public UpdaterItem()
        {
        }

        public UpdaterItem(CommunicationVariable variable)
        {
            Variable = variable;
        }
    }

    /// <summary>Items handed to a driver's RegisterData together.</summary>
    public class UpdaterItemsList
    {
        internal readonly List<UpdaterItem> Items = new List<UpdaterItem>();

        public void Add(UpdaterItem item)
        {
            Items.Add(item);
        }
    }
}
