using System.Data;

using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic {
    /// <summary>
    /// Records the junk mails awaiting clean-up in the temporary mail list; nothing is returned here.
    /// </summary>
    public class ProcessTempMailRecFind : IBusinessLogic{
        public ProcessTempMailRecFind() {
        }

        public void Invoke() {
            TempMailRecAcess tempMailRecAcess = new TempMailRecAcess();

            tempMailRecAcess.Find();
        }
    }
}
