/*
 * Reads a semicolon-delimited text file line by line and turns each row that qualifies into a
 * clsTransacao appended to the Transacoes list. Agencia and Conta_Corrente are filled from columns
 * 0 and 1 of kept rows while either is still blank. Repeated calls to Carregar_Arquivo add to the
 * same list rather than replacing it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CALTARIX.Bancario.BB
{
    public class clsBBT
    {
        #region Variaveis
        #endregion

        #region Objetos
        public String Agencia { get; set; }
        public String Conta_Corrente { get; set; }
        /// <summary>
        /// Starts as an empty list rather than null, so Carregar_Arquivo can add to it directly;
        /// assigning Transacoes swaps in the list that later loads append to.
        /// </summary>
        private List<clsTransacao> myTransacoes = new List<clsTransacao>();
        public List<clsTransacao> Transacoes
        {
            get
            {
                return myTransacoes;
            }
            set
            {
                myTransacoes = value;
            }
        }
        #endregion


        /// <summary>
        /// Carregar_Arquivo
        /// </summary>
        public void Carregar_Arquivo(string sArquivo)
        {
            StreamReader objReader = new StreamReader(sArquivo, Encoding.Default);
            string linha = String.Empty;
            string[] arrColunas;
            string sConta = String.Empty;

            while ((linha = objReader.ReadLine()) != null)
            {
                arrColunas = linha.Split(';');

                // Column 8 is read below before any other check, so rows with 8 or fewer fields
                // are dropped; a blank line, for example, splits into one field and is skipped.
                if (arrColunas.Length <= 8)
                    continue;

                clsTransacao Transacao = new clsTransacao();

                // Rows whose trimmed column 8 is "000" or "999" produce no transaction, and every
                // other row with 9 or more columns is added.
                if (arrColunas[8].Trim() != "000" && arrColunas[8].Trim() != "999")
                {
                    for (int i = 0; i <= arrColunas.Length - 1; i++)
                    {

                        // The account fields are written only while one of them is blank, so once
                        // both hold values, later rows cannot change them.
                        if (String.IsNullOrWhiteSpace(this.Agencia) || String.IsNullOrWhiteSpace(this.Conta_Corrente))
                        {
                            if (i == 0)
                                this.Agencia = arrColunas[i].Trim();
                            else if (i == 1)
                                this.Conta_Corrente = arrColunas[i].Trim();
                        }

                        // Columns 2 and 4 are not stored, and indexes above 12 are ignored; a row
                        // with only 10 columns leaves Valor, Operacao and Complemento null.
                        if (i == 3)
                            Transacao.Data = arrColunas[i].Trim();
                        else if (i == 5)
                            Transacao.Agencia_Origem = arrColunas[i].Trim();
                        else if (i == 6)
                            Transacao.Lote = arrColunas[i].Trim();
                        else if (i == 7)
                            Transacao.Documento = arrColunas[i].Trim();
                        else if (i == 8)
                            Transacao.Historico_Codigo = arrColunas[i].Trim();
                        else if (i == 9)
                            Transacao.Historico_Descricao = arrColunas[i].Trim();
                        else if (i == 10)
                            Transacao.Valor = arrColunas[i].Trim();
                        else if (i == 11)
                            Transacao.Operacao = arrColunas[i].Trim();
                        else if (i == 12)
                            Transacao.Complemento = arrColunas[i].Trim();
                    }
                    myTransacoes.Add(Transacao);
                }
            }

            objReader.Close();
        }




    }
}
