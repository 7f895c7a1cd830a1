/*
 * Deletes a file type by setting the FileType property on a new FileTypeAccess and calling its
 * Delete method, so set FileType before Invoke.
 */
using FenlaNor.DataAccess.Entity;
using FenlaNor.Common;

namespace FenlaNor.BusinessLogic {
    public class ProcessFileTypeRemove : IBusinessLogic {
        public FileType FileType {
            get;
            set;
        }

        public ProcessFileTypeRemove() {
        }

        public void Invoke() {
            FileTypeAccess fileTypeAccess = new FileTypeAccess();

            fileTypeAccess.FileType = this.FileType;

            fileTypeAccess.Delete();
        }
    }
}
