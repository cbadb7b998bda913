/*
 * Assembles an FCI text file from its records and reads one back. Callers fill the header,
 * establishment and goods records through the exposed instances, then call Gerar_Arquivo. That
 * method writes blocks 0, 5 and 9 in fixed order and computes the closing counts of blocks 0 and 9
 * from a running line counter. Carregar_Arquivo splits each line on pipes, rebuilds the 0000, 0010
 * and 5020 records and ignores the other types. Both paths reset myTotal_Linhas_Arquivo, the
 * counter that _Gravar_Linha increments.
 */
namespace CALTARIX.FCI.Std
{
    #region Imports
    using Bloco_0;
    using Bloco_5;
    using Bloco_9;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    #endregion

    public class clsFCI
    {
        #region Campos

        /// <summary>
        /// Records without data of their own start as default instances and are written as they
        /// are; only 0000, 0010 and the 5020 list are replaced or filled by Carregar_Arquivo.
        /// </summary>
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
        /// <summary>
        /// Running count of lines written or read; the 0990 and 9999 lines read it mid-write, so it
        /// must be zero when generation starts.
        /// </summary>
        private int myTotal_Linhas_Arquivo = 0;

        #endregion

        #region Propriedades

        /// <summary>
        /// Returns the live instance, so callers set its fields in place; Carregar_Arquivo swaps in
        /// a new object, and a reference taken before loading keeps pointing at the old one.
        /// </summary>
        public clsReg_0000 Registro_0000
        {
            get { return this.myRegistro_0000; }
        }

        public clsReg_0001 Registro_0001
        {
            get { return this.myRegistro_0001; }
        }

        public clsReg_0010 Registro_0010
        {
            get { return this.myRegistro_0010; }
        }

        /// <summary>
        /// The live list itself is returned, so adding or removing items changes what Gerar_Arquivo
        /// writes and the counts in the 5990 and 9900 lines.
        /// </summary>
        public List<clsReg_5020> Registros_5020
        {
            get { return this.myRegistros_5020; }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Every line goes through here so the counter matches the lines in the file; writing
        /// straight to the stream would throw off the 0990 and 9999 totals.
        /// </summary>
        private void _Gravar_Linha(StreamWriter objStream, string sLinha)
        {
            objStream.WriteLine(sLinha);
            myTotal_Linhas_Arquivo++;
        }

        /// <summary>
        /// Método para gravar arquivo
        /// </summary>
        /// <param name="sCaminho"></param>
        /// <param name="sNome"></param>
        public void Gerar_Arquivo(string sCaminho, string sNome)
        {
            this._Gerar_Arquivo(sCaminho, sNome);
        }

        /// <summary>
        /// Método para gravar arquivo
        /// </summary>
        /// <param name="sCaminho"></param>
        public string Gerar_Arquivo(string sCaminho)
        {
            // The name joins the header CNPJ and the current local time; the hh pattern gives the
            // hour on a 12-hour clock, so a run at 14:05:09 yields a time part of 020509.
            string sNome_Arquivo = string.Format("ENVIO_FCI_{0}_{1}.txt", myRegistro_0000.CNPJ_CONTRIBUINTE, DateTime.Now.ToString("yyyyMMdd_hhmmss"));

            this._Gerar_Arquivo(sCaminho, sNome_Arquivo);

            return sNome_Arquivo;
        }

        /// <summary>
        /// Método para gravar arquivo
        /// </summary>
        /// <param name="sCaminho"></param>
        /// <param name="sNome"></param>
        private void _Gerar_Arquivo(string sCaminho, string sNome)
        {
            // Appends a backslash unless Texto.Pegar_Direita(sCaminho, 1) already returns one,
            // because the full path is built by plain concatenation below.
            if (CALTARIX.Funcoes.Texto.Pegar_Direita(sCaminho, 1) != @"\")
                sCaminho += @"\";

            // The reset lets the same instance generate several files or generate after a load
            // without carrying counts over.
            myTotal_Linhas_Arquivo = 0;

            // File.CreateText opens the target for UTF-8 writing and replaces any existing file of
            // that name.
            using (StreamWriter objArquivo = File.CreateText(string.Format(@"{0}{1}", sCaminho, sNome)))
            {
                #region BLOCO 0

                //gravar registro 0000
                this._Gravar_Linha(objArquivo, this.myRegistro_0000.ToString());

                //gravar registro 0001
                this._Gravar_Linha(objArquivo, this.myRegistro_0001.ToString());

                //gravar registro 0010
                this._Gravar_Linha(objArquivo, this.myRegistro_0010.ToString());

                //gravar registro 0990
                myRegistro_0990.QUANTIDADE_LINHAS = myTotal_Linhas_Arquivo + 1;
                // The count has to be set before this call, since _Gravar_Linha raises the counter
                // only after the line is written.
                this._Gravar_Linha(objArquivo, this.myRegistro_0990.ToString());

                #endregion

                #region BLOCO 5

                //gravar registro 5001
                this._Gravar_Linha(objArquivo, this.myRegistro_5001.ToString());

                //gravar registro 5020
                foreach (clsReg_5020 objReg_5020 in myRegistros_5020)
                {
                    // Each goods record is written in list order, one line per item; an empty list
                    // writes none, and 5990 then carries 2.
                    this._Gravar_Linha(objArquivo, objReg_5020.ToString());
                }

                //gravar registro 5990
                this.myRegistro_5990.QUANTIDADE_LINHAS = myRegistros_5020.Count + 2;
                // This count comes from the list size rather than the counter; it matches the
                // lines written here as long as block 5 holds only 5001, the 5020 lines and 5990.
                this._Gravar_Linha(objArquivo, this.myRegistro_5990.ToString());

                #endregion

                #region BLOCO 9

                //gravar registro 9001
                this._Gravar_Linha(objArquivo, this.myRegistro_9001.ToString());

                //gravar registro 9900 - registro 0000
                this._Gravar_Linha(objArquivo, new clsReg_9900("0000", 1).ToString());

                //gravar registro 9900 - registro 0010
                this._Gravar_Linha(objArquivo, new clsReg_9900("0010", 1).ToString());

                //gravar registro 9900 - registro 5020
                this._Gravar_Linha(objArquivo, new clsReg_9900("5020", this.myRegistros_5020.Count).ToString());

                //gravar registro 9990
                this.myRegistro_9990.QUANTIDADE_LINHAS_BLOCO9 = 5;
                // The 9990 count of 5 is a constant, not taken from the counter, so it has to
                // change by hand if 9900 lines are added or removed above.
                this._Gravar_Linha(objArquivo, this.myRegistro_9990.ToString());

                //gravar registro 9999
                this.myRegistro_9999.QUANTIDADE_LINHAS_ARQUIVO = myTotal_Linhas_Arquivo + 1;
                // With three goods records, block 0 writes 4 lines, block 5 writes 5 and block 9
                // writes 5 before this point, so the counter is 14 and 9999 carries 15.
                this._Gravar_Linha(objArquivo, this.myRegistro_9999.ToString());

                #endregion

                // Flushes and closes the file before the using block ends; if a write above
                // throws, the using block still disposes the writer.
                objArquivo.Close();
                objArquivo.Dispose();
            }
        }

        /// <summary>
        /// Método para carregar arquivo
        /// </summary>
        /// <param name="sArquivo"></param>
        public void Carregar_Arquivo(string sArquivo)
        {
            try
            {
                // The loop below stops at the first line that is null, empty or only white space,
                // so lines after a blank line are not read.
                StreamReader objArquivo = new StreamReader(sArquivo);
                string sLinha = string.Empty;
                sLinha = objArquivo.ReadLine();

                // Starts at 1 for the first ReadLine and rises once per further read, ending equal
                // to the number of ReadLine calls, including the one that ended the loop.
                myTotal_Linhas_Arquivo = 1;
                while (!string.IsNullOrWhiteSpace(sLinha))
                {
                    if (sLinha != null)
                    {
                        // Fields are split on every pipe with no trimming; the record type is
                        // field 0, and each constructor picks its fields by index.
                        List<string> objListaString = sLinha.Split('|').ToList();
                        if (objListaString.Count > 0)
                        {
                            #region Carregar registro específico

                            // Lines of other types, such as 0001 or the closing counts, are
                            // skipped; those counts are recomputed whenever a file is generated.
                            if (objListaString[0] == "0000")
                            {
                                myRegistro_0000 = new clsReg_0000(objListaString);
                            }
                            else if (objListaString[0] == "0010")
                            {
                                myRegistro_0010 = new clsReg_0010(objListaString);
                            }
                            else if (objListaString[0] == "5020")
                            {
                                clsReg_5020 objRegistro_5020 = new clsReg_5020(objListaString);
                                // Loaded goods are appended to whatever the list already holds, so
                                // loading twice or after adding items by hand keeps both sets.
                                myRegistros_5020.Add(objRegistro_5020);
                            }

                            #endregion
                        }
                    }

                    //recuperar próxima linha
                    sLinha = objArquivo.ReadLine();
                    myTotal_Linhas_Arquivo++;
                }

                objArquivo.Close();
                objArquivo.Dispose();
            }
            catch
            {
                throw;
            }
        }

        #endregion
    }
}
