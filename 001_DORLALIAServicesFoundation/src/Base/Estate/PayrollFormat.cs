/*
 * Describes one payroll export format. It holds an ID and description, the names of two stored
 * procedures (StoredProcedure and FileNameStoredProcedure), a file name, header options, whether
 * the format takes part in the export, and an encryption flag with a key string. The class only
 * carries these settings; it runs no procedure and writes no file.
 */
using DORLALIA.Services.Foundation.Common;
using T4TS;

namespace DORLALIA.Services.Foundation.Base.Estate
{
    [TypeScriptInterface]
    public class PayrollFormat
    {
        private short payrollFormatID;
        private string description;
        private string storedProcedure;
        private string fileName;
        private bool includeHeaders;
        /// <summary>
        /// This is the only flag that defaults to true, so a format built with the parameterless
        /// constructor is included unless switched off.
        /// </summary>
        private bool includeInExport;
        private string fileNameStoredProcedure;
        private bool isEncrypted;
        /// <summary>
        /// Kept as an ordinary string beside IsEncrypted. Nothing here ties the two together, so a
        /// format can be marked encrypted while its key is null.
        /// </summary>
        private string encryptionKey;
        private string alternateHeader;

        public short PayrollFormatID
        {
            get { return this.payrollFormatID; }
            set { this.payrollFormatID = value; }
        }

        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        public string StoredProcedure
        {
            get { return this.storedProcedure; }
            set { this.storedProcedure = value; }
        }

        public string FileName
        {
            get { return this.fileName; }
            set { this.fileName = value; }
        }

        public bool IncludeHeaders
        {
            get { return this.includeHeaders; }
            set { this.includeHeaders = value; }
        }

        public bool IncludeInExport
        {
            get { return this.includeInExport; }
            set { this.includeInExport = value; }
        }

        public string FileNameStoredProcedure
        {
            get { return this.fileNameStoredProcedure; }
            set { this.fileNameStoredProcedure = value; }
        }

        public bool IsEncrypted
        {
            get { return this.isEncrypted; }
            set { this.isEncrypted = value; }
        }

        public string EncryptionKey
        {
            get { return this.encryptionKey; }
            set { this.encryptionKey = value; }
        }

        public string AlternateHeader
        {
            get { return this.alternateHeader; }
            set { this.alternateHeader = value; }
        }

        /// <summary>
        /// All strings start null and IncludeHeaders and IsEncrypted start false; only
        /// IncludeInExport starts true.
        /// </summary>
        public PayrollFormat()
        {
            this.payrollFormatID = 0;
            this.description = null;
            this.storedProcedure = null;
            this.fileName = null;
            this.includeHeaders = false;
            this.includeInExport = true;
            this.fileNameStoredProcedure = null;
            this.isEncrypted = false;
            this.encryptionKey = null;
            this.alternateHeader = null;
        }

        /// <summary>
        /// Stores each argument as given. StoredProcedure and FileName go through their property
        /// setters while the rest are written straight to the fields; the result is the same
        /// because those setters only store the value.
        /// </summary>
        public PayrollFormat(short payrollFormatID, string description, string storedProcedure, string fileName, bool includeHeaders, bool includeInExport,
            string fileNameStoredProcedure, bool isEncrypted, string encryptionKey, string alternateHeader)
        {
            this.payrollFormatID = payrollFormatID;
            this.description = description;
            this.StoredProcedure = storedProcedure;
            this.FileName = fileName;
            this.includeHeaders = includeHeaders;
            this.includeInExport = includeInExport;
            this.fileNameStoredProcedure = fileNameStoredProcedure;
            this.isEncrypted = isEncrypted;
            this.encryptionKey = encryptionKey;
            this.alternateHeader = alternateHeader;
        }
    }
}
