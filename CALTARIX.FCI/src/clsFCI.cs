/*
 * Builds and reads a pipe-delimited text file of records grouped in blocks 0, 5 and 9. It holds
 * one object per single record and a list for the 5020 records. Generation writes the records in a
 * fixed order through _Gravar_Linha, whose running line counter supplies the totals stored in the
 * 0990 and 9999 records. Loading parses the file line by line and rebuilds only the 0000, 0010 and
 * 5020 records. Both paths reset the shared counter first.
 */
using CALTARIX.Exceptions;
using CALTARIX.FCI.Bloco_0;
using CALTARIX.FCI.Bloco_5;
using CALTARIX.FCI.Bloco_9;
using CALTARIX.Funcoes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CALTARIX.FCI
{
    public class clsFCI
    {

        #region Fields
        private clsReg_0000 myRegistro_0000 = new clsReg_0000();
        private clsReg_0001 myRegistro_0001 = new clsReg_0001();
        private clsReg_0010 myRegistro_0010 = new clsReg_0010();
        private clsReg_0990 myRegistro_0990 = new clsReg_0990();
        private clsReg_5001 myRegistro_5001 = new clsReg_5001();
        private List<clsReg_5020> myRegistros_5020 = new List<clsReg_5020>();
        private clsReg_5990 myRegistro_5990 = new clsReg_5990();
        private clsReg_9001 myRegistro_9001 = new clsReg_9001();
        private clsReg_9990 myRegistro_9990 = new clsReg_9990();
        private clsReg_9999 myRegistro_9999 = new clsReg_9999();
        private int myTotal_Linhas_Arquivo = 0;
        #endregion Fields

        #region Constructors
        #endregion Constructors

        #region Properties

        /// <summary>
        /// Loading a file replaces this instance, so a reference taken earlier keeps pointing to
        /// the old record.
        /// </summary>
        public clsReg_0000 Registro_0000
        {
            get { return myRegistro_0000; }
        }

        public clsReg_0001 Registro_0001
        {
            get { return myRegistro_0001; }
        }

        public clsReg_0010 Registro_0010
        {
            get { return myRegistro_0010; }
        }

        public List<clsReg_5020> Registros_5020
        {
            get { return myRegistros_5020; }
        }

        #endregion Properties

        #region Private Methods

        /// <summary>
        /// Every written line passes through here so that the counter matches the lines already in
        /// the file.
        /// </summary>
        private void _Gravar_Linha(StreamWriter objStream, string sLinha)
        {
            objStream.WriteLine(sLinha);
            myTotal_Linhas_Arquivo++;
        }

        #endregion Private Methods

        #region Public Methods

        #region Building

        public void Gerar_Arquivo(string sCaminho, string sNome)
        {
            _Gerar_Arquivo(sCaminho, sNome);
        }

        public string Gerar_Arquivo(string sCaminho)
        {
            // The name embeds the CNPJ and the current local time. It is returned so the caller
            // can locate the file.
            string sNome = $"ENVIO_FCI_{myRegistro_0000.CNPJ_CONTRIBUINTE}_{DateTime.Now.ToString("yyyyMMdd_hhmmss")}.txt";
            _Gerar_Arquivo(sCaminho, sNome);
            return sNome;
        }

        private void _Gerar_Arquivo(string sCaminho, string sNome)
        {
            // A backslash is appended when the path does not already end in one, so that folder
            // and name join into a valid path.
            if (Texto.Pegar_Direita(sCaminho, 1) != @"\")
                sCaminho += @"\";

            StreamWriter objArquivo;
            myTotal_Linhas_Arquivo = 0;
            using (objArquivo = File.CreateText($"{sCaminho}{sNome}"))
            {
                _Gravar_Linha(objArquivo, myRegistro_0000.ToString());
                _Gravar_Linha(objArquivo, myRegistro_0001.ToString());
                _Gravar_Linha(objArquivo, myRegistro_0010.ToString());
                // Three lines have been written at this point, so the count is 4, which includes
                // the 0990 line itself. The count must be set before the record is written.
                myRegistro_0990.QUANTIDADE_LINHAS = myTotal_Linhas_Arquivo + 1;
                _Gravar_Linha(objArquivo, myRegistro_0990.ToString());

                _Gravar_Linha(objArquivo, myRegistro_5001.ToString());
                foreach (var objFicha in myRegistros_5020)
                {
                    _Gravar_Linha(objArquivo, objFicha.ToString());
                }
                // Counts the 5001 line, each 5020 line and the 5990 line, so three 5020 records
                // give 5.
                myRegistro_5990.QUANTIDADE_LINHAS = myRegistros_5020.Count + 2;
                _Gravar_Linha(objArquivo, myRegistro_5990.ToString());

                _Gravar_Linha(objArquivo, myRegistro_9001.ToString());
                _Gravar_Linha(objArquivo, new clsReg_9900("0000", 1).ToString());
                _Gravar_Linha(objArquivo, new clsReg_9900("0010", 1).ToString());
                _Gravar_Linha(objArquivo, new clsReg_9900("5020", myRegistros_5020.Count).ToString());
                // Fixed at five: the 9001 line, the three 9900 lines and the 9990 line.
                myRegistro_9990.QUANTIDADE_LINHAS_BLOCO9 = 5;
                _Gravar_Linha(objArquivo, myRegistro_9990.ToString());
                // With three 5020 records the counter is 14 here, so 15 is stored, counting the
                // 9999 line itself.
                myRegistro_9999.QUANTIDADE_LINHAS_ARQUIVO = myTotal_Linhas_Arquivo + 1;
                _Gravar_Linha(objArquivo, myRegistro_9999.ToString());

                objArquivo.Close();
                objArquivo.Dispose();
            }
        }

        public void Carregar_Arquivo(string sArquivo)
        {
            StreamReader objArquivo;
            string sLinha = string.Empty;

            try
            {
                objArquivo = new StreamReader(sArquivo);
                sLinha = objArquivo.ReadLine();
            }
            catch
            {
                throw;
            }

            // Starts at 1 for the line already read and grows with each further read.
            myTotal_Linhas_Arquivo = 1;
            // Reading stops at the end of the file or at the first empty or whitespace-only line,
            // so nothing after a blank line is loaded.
            while (!string.IsNullOrWhiteSpace(sLinha))
            {
                if (sLinha != null)
                {
                    // Record types other than 0000, 0010 and 5020 are skipped, so 0001, 0990 and
                    // the block 5 and 9 records are not read back.
                    List<string> sCampos = sLinha.Split('|').ToList();

                    if (sCampos.Count > 0)
                    {
                        if (sCampos[0] == "0000")
                        {
                            myRegistro_0000 = new clsReg_0000(sCampos);
                        }
                        else if (sCampos[0] == "0010")
                        {
                            myRegistro_0010 = new clsReg_0010(sCampos);
                        }
                        else if (sCampos[0] == "5020")
                        {
                            clsReg_5020 Registro_5020 = new clsReg_5020(sCampos);
                            // Entries are added to the list already held, which is not cleared
                            // before loading.
                            myRegistros_5020.Add(Registro_5020);
                        }
                    }
                }

                sLinha = objArquivo.ReadLine();
                myTotal_Linhas_Arquivo++;
            }

            objArquivo.Close();
            objArquivo.Dispose();
        }

        #endregion Building

        #endregion Public Methods
    }
}
