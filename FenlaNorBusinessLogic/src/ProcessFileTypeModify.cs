/*
 * Saves a file type by assigning FileType to FileTypeAccess and calling Update; the outcome is not
 * reported back.
 */
using FenlaNor.DataAccess;
namespace FenlaNor.BusinessLogic
{
    public class ProcessFileTypeModify : IBusinessLogic
    {
        public FenlaNor.Common.FileType FileType { get; set; }

        public void Invoke()
        {
            FenlaNor.DataAccess.Entity.FileTypeAccess access = new FenlaNor.DataAccess.Entity.FileTypeAccess();
            access.FileType = FileType;
            access.Update();
        }
    }
}
