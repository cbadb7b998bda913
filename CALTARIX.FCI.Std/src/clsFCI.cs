/*
 * Builds and reads the FCI text file. It owns one record object for each fixed line of blocks 0, 5
 * and 9, plus a list of "5020" goods records, which callers fill before generating. Generation
 * writes all lines in a fixed order through _Gravar_Linha, which counts them so each closing
 * record can carry its count. Loading splits each line on "|" and rebuilds only the "0000", "0010"
 * and "5020" records.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CALTARIX.FCI.Std;
using CALTARIX.FCI.Std.Bloco_0;
using CALTARIX.FCI.Std.Bloco_5;
using CALTARIX.FCI.Std.Bloco_9;
using CALTARIX.Funcoes;

namespace CALTARIX.FCI.Std
{
    public class clsFCI
    {
        /// <summary>
        /// Shared by writing and reading: it is reset before each generation and incremented on
        /// every line written or read.
        /// </summary>
        private int myTotal_Linhas_Arquivo = 0;
        
        //Registros do Bloco 0
        private clsReg_0000 myRegistro_0000 = new clsReg_0000();
        /// <summary>
        /// Loading replaces this object, so a reference taken from this getter before
        /// Carregar_Arquivo does not show the loaded data.
        /// </summary>
        public clsReg_0000 Registro_0000
        {
            get { return myRegistro_0000; }
        }
        
        private clsReg_0001 myRegistro_0001 = new clsReg_0001();
        public clsReg_0001 Registro_0001
        {
            get { return myRegistro_0001; }
        }

        private clsReg_0010 myRegistro_0010 = new clsReg_0010();
        public clsReg_0010 Registro_0010
        {
            get { return myRegistro_0010; }
        }
        
        private clsReg_0990 myRegistro_0990 = new clsReg_0990();
        
        
        //Registros do Bloco 5
        private clsReg_5001 myRegistro_5001 = new clsReg_5001();
        
        private List<clsReg_5020> myRegistros_5020 = new List<clsReg_5020>();
        public List<clsReg_5020> Registros_5020
        {
            get { return myRegistros_5020; }
        }
        
        private clsReg_5990 myRegistro_5990 = new clsReg_5990();
        
        //Registros do Bloco 9
        private clsReg_9001 myRegistro_9001 = new clsReg_9001();
        private clsReg_9990 myRegistro_9990 = new clsReg_9990();
        private clsReg_9999 myRegistro_9999 = new clsReg_9999();
        
        /// <summary>
        /// Grava uma linha no FCI e atualiza a quantidade de linhas existentes no arquivo
        /// </summary>
        private void _Gravar_Linha(StreamWriter objStream, String sLinha)
        {
            objStream.WriteLine(sLinha);
            // Every line must pass through here, or the "0990" and "9999" counts come out short.
            myTotal_Linhas_Arquivo++;
        }

        public void Gerar_Arquivo(String sCaminho, String sNome)
        {
            _Gerar_Arquivo(sCaminho, sNome);
        }

        public String Gerar_Arquivo(String sCaminho)
        {
            // The name embeds the CNPJ from record 0000 and the current local time. Only the name
            // is returned, not the full path.
            String sNomeArquivo = String.Format("ENVIO_FCI_{0}_{1}.txt", myRegistro_0000.CNPJ_CONTRIBUINTE, System.DateTime.Now.ToString("yyyyMMdd_hhmmss"));
            _Gerar_Arquivo(sCaminho, sNomeArquivo);
            return sNomeArquivo;
        }
        
        /// <summary>
        /// Grava o arquivo txt com o layout do FCI
        /// </summary>
        private void _Gerar_Arquivo(String sCaminho, String sNome)
        {
            //Verificar se o caminho já tem uma barra (\) no final, caso contrário, incluir uma barra
            if (Texto.Pegar_Direita(sCaminho, 1) != @"\")
                sCaminho += @"\";
            
            myTotal_Linhas_Arquivo = 0;
            // File.CreateText creates or overwrites the file and writes UTF-8.
            using (StreamWriter objStream = File.CreateText(String.Format("{0}{1}", sCaminho, sNome)))
            {
                //Registro do Bloco 0
                _Gravar_Linha(objStream, myRegistro_0000.ToString());
                _Gravar_Linha(objStream, myRegistro_0001.ToString());
                _Gravar_Linha(objStream, myRegistro_0010.ToString());
                // The count includes the "0990" line itself: three lines written so far, plus one,
                // gives 4.
                myRegistro_0990.QUANTIDADE_LINHAS = myTotal_Linhas_Arquivo + 1;
                _Gravar_Linha(objStream, myRegistro_0990.ToString());

                //Registros do Bloco 5
                _Gravar_Linha(objStream, myRegistro_5001.ToString());
                foreach (clsReg_5020 sRegistro in myRegistros_5020)
                {
                    _Gravar_Linha(objStream, sRegistro.ToString());
                }
                // Counts the 5001 line, every 5020 line and the 5990 line itself, so two goods
                // records give 4.
                myRegistro_5990.QUANTIDADE_LINHAS = myRegistros_5020.Count + 2;
                _Gravar_Linha(objStream, myRegistro_5990.ToString());
                
                //Registro 9001 do Bloco 9
                _Gravar_Linha(objStream, myRegistro_9001.ToString());
                
                //Registro 9900 do Bloco 9, 1 para cada bloco usado no arquivo 
                _Gravar_Linha(objStream, new clsReg_9900("0000", 1).ToString());
                _Gravar_Linha(objStream, new clsReg_9900("0010", 1).ToString());
                // Only "0000", "0010" and "5020" are totaled, and the first two are fixed at 1.
                _Gravar_Linha(objStream, new clsReg_9900("5020", myRegistros_5020.Count).ToString());

                //Última linha do Bloco 9
                myRegistro_9990.QUANTIDADE_LINHAS_BLOCO9 = 5;
                // The fixed 5 matches the 9001 line, the three 9900 lines and this 9990 line;
                // adding another 9900 line means changing it.
                _Gravar_Linha(objStream, myRegistro_9990.ToString());
                // Adds one for the 9999 line itself. With two goods records, 4 + 4 + 5 = 13 lines
                // come before it, so it writes 14.
                myRegistro_9999.QUANTIDADE_LINHAS_ARQUIVO = myTotal_Linhas_Arquivo + 1;
                _Gravar_Linha(objStream, myRegistro_9999.ToString());
                
                objStream.Close();
                objStream.Dispose();
            }
        }
        /// <summary>
        /// Carrega os dados do arquivo
        /// </summary>
        /// <param name="sArquivo">Caminho completo para o arquivo</param>
        /// <exception cref="Exception">Caso ocorra erro ao ler o arquivo</exception>
        public void Carregar_Arquivo(String sArquivo)
        {
            StreamReader objStream;
            String sLinhaAtual = String.Empty;
            try
            {
                objStream = new StreamReader(sArquivo);
                sLinhaAtual = objStream.ReadLine();
            }
            catch
            {
                throw;
            }
            //Contar a leitura da primeira linha
            myTotal_Linhas_Arquivo = 1;

            // Reading stops at the end of the file or at the first empty or whitespace-only line,
            // and anything after that line is ignored.
            while (!String.IsNullOrWhiteSpace(sLinhaAtual))
            {
                if (sLinhaAtual != null)
                {
                    List<String> Campos = sLinhaAtual.Split('|').ToList();
                    if (Campos.Count > 0)
                    {
                        // Other record types, such as "0001" and the closing records, are skipped,
                        // and their objects keep their current values.
                        if (Campos[0] == "0000")
                        {
                            myRegistro_0000 = new clsReg_0000(Campos);
                        }
                        else if (Campos[0] == "0010")
                        {
                            myRegistro_0010 = new clsReg_0010(Campos);
                        }
                        else if (Campos[0] == "5020")
                        {
                            clsReg_5020 objReg20 = new clsReg_5020(Campos);
                            // Goods records are appended to the existing list, so loading into an
                            // instance that already holds records keeps the old ones as well.
                            myRegistros_5020.Add(objReg20);
                        }
                    }
                }
                sLinhaAtual = objStream.ReadLine();
                myTotal_Linhas_Arquivo++;
            }
            objStream.Close();
            objStream.Dispose();
        }
    }
}
