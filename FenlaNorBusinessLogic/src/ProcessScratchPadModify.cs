/*
 * Updates a scratch pad: Invoke hands ScratchPad to a new ScratchPadAccess and calls its Update,
 * returning nothing to the caller.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using Exceptions = FenlaNor.Common.Exceptions;

namespace FenlaNor.BusinessLogic
{
    public class ProcessScratchPadModify : IBusinessLogic
    {
        public ScratchPad ScratchPad { get; set; }

        public ProcessScratchPadModify()
        {
        }

        public void Invoke()
        {
            ScratchPadAccess access = new ScratchPadAccess();
            access.ScratchPad = this.ScratchPad;
            access.Update();
        }
    }
}
