/*
 * Writes one lot as a fixed-width text file. clsNFSe holds a header record, an emitter record,
 * lists of type-2 and type-3 records and a trailer record, and writes each record's ToString
 * output as one line in that order. clsRegistro_0 and clsRegistro_1 build their lines by
 * concatenating a one-character type code with fields passed through Pegar_Texto_Largura_Fixa at
 * set widths with a space fill. Apart from the two header dates and the emitter document, the
 * header and emitter values are fixed in code.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Globalization;

namespace CALTARIX.NFSe.Schemas.Valinhos
{
    /// <summary>
    /// Every record property starts with a new instance or an empty list, so none of them is null
    /// unless a caller assigns null.
    /// </summary>
    public class clsNFSe
    {
        /// <summary>
        /// Glued directly in front of the file name, so it needs its own trailing directory
        /// separator: "out" gives a file named "out1237-env-loteNFe.txt" in the working folder
        /// rather than one inside "out".
        /// </summary>
        private string myPath = string.Empty;
        private CultureInfo US;
        /// <summary>
        /// Only this copy feeds the file name; the emitter line takes its document from
        /// Registro_1.CPF_CNPJ_Emitente, so both must be set separately.
        /// </summary>
        public string myNumero_Lote = string.Empty;
        public string myCPF_CNPJ_Emitente = string.Empty;
        public clsNFSe(string Path)
        {
            US = new CultureInfo("en-US");
            myPath = Path;
        }
        public string Path
        {
            get { return this.myPath; }
            set { this.myPath = value; }
        }
        public string Numero_Lote
        {
            get { return myNumero_Lote; }
            set { myNumero_Lote = value; }
        }
        public string CPF_CNPJ_Emitente
        {
            get { return myCPF_CNPJ_Emitente; }
            set { myCPF_CNPJ_Emitente = value; }
        }
        /// <summary>
        /// Writes to Path plus a name made of emitter and lot number, replacing any existing file;
        /// emitter "123" and lot "7" give "1237-env-loteNFe.txt". Lines follow record order 0, 1,
        /// every 2, every 3, then 9, and empty lists leave just the header, emitter and trailer
        /// lines. A null record property throws NullReferenceException at its ToString call, and
        /// the lines written before it stay in the file.
        /// </summary>
        public void Gerar_Xml_Envio_Lote()
        {
            string Nome_Arquivo = myCPF_CNPJ_Emitente + myNumero_Lote + "-env-loteNFe.txt";

            string Arquivo = myPath;
            // Encoding.Default depends on the runtime: the system ANSI code page on .NET
            // Framework, UTF-8 on .NET Core and later.
            using (StreamWriter sw = new StreamWriter(Arquivo + Nome_Arquivo, false, Encoding.Default))
            {
                sw.WriteLine(Registro_0.ToString());
                sw.WriteLine(Registro_1.ToString());

                foreach (global::CALTARIX.NFSe.Schemas.Valinhos.clsRegistro_2 myRegistro_2 in this.Registro_2)
                {
                    sw.WriteLine(myRegistro_2.ToString());
                }

                //Interm
                foreach (CALTARIX.NFSe.Schemas.Valinhos.clsRegistro_3 myRegistro_3 in this.Registro_3)
                {

                    sw.WriteLine(myRegistro_3.ToString());
                }

                //final
                sw.WriteLine(Registro_9.ToString());
                
                

                sw.Flush();
                sw.Close();
            }
        }
        public clsRegistro_0 Registro_0{ get; set; } = new clsRegistro_0();
        public clsRegistro_1 Registro_1 { get; set; } = new clsRegistro_1();
        public List<clsRegistro_2> Registro_2 { get; set; } = new List<clsRegistro_2>();
        public List<clsRegistro_3> Registro_3 { get; set; } = new List<clsRegistro_3>();
        public clsRegistro_9 Registro_9 { get; set; } = new clsRegistro_9();
    }

    /// <summary>
    /// Header line. Only the two dates can be set; every other value is fixed and exposed
    /// read-only.
    /// </summary>
    public class clsRegistro_0
    {
        private string myTipo_Registro_0 = "0";
        private string myNome_Prefeitura = "Prefeitura do Município de Valinhos";
        private string myCNPJ_Prefeitura = "45787678000102";
        /// <summary>
        /// Left at DateTime.MinValue, this prints as "01010001" in the ddMMyyyy field; a MinValue
        /// Mes_Ano_Notas prints as "010001".
        /// </summary>
        private DateTime myData_Geracao_TXT = DateTime.MinValue;
        private DateTime myMes_Ano_Notas = DateTime.MinValue;

        private const string mySistema_Destino = "SIGISSWEB";
        private const string myNome_Sistema_Emissor = "ValnoTra";
        private const int myVersao_Layout = 20;
        private const int myIndentificador_Layout = 0;

        public string Tipo_Registro_0
        {
            get { return myTipo_Registro_0; }
        }
        public string Sistema_Destino
        {
            get { return mySistema_Destino; }
        }
        public string Nome_Prefeitura
        {
            get { return myNome_Prefeitura; }
        }
        public string CNPJ_Prefeitura
        {
            get { return myCNPJ_Prefeitura; }
        }
        public DateTime Data_Geracao_TXT
        {
            get { return myData_Geracao_TXT; }
            set { myData_Geracao_TXT = value; }
        }
        public DateTime Mes_Ano_Notas
        {
            get { return myMes_Ano_Notas; }
            set { myMes_Ano_Notas = value; }
        }
        public string Nome_Sistema_Emissor
        {
            get { return myNome_Sistema_Emissor; }
        }
        public int Versao_Layout
        {
            get { return myVersao_Layout; }
        }
        public int Identificador_Layout
        {
            get { return myIndentificador_Layout; }
        }
        /// <summary>
        /// Starts with the type code "0", then eight fields with requested widths 10, 50, 14, 8, 6,
        /// 15, 45 and 1, so the widths asked for total 150 including the code. Dates are formatted
        /// with the current culture because no culture is passed.
        /// </summary>
        public override string ToString()
        {
            string Retorno = string.Empty;
            Retorno += myTipo_Registro_0 ;
            Retorno += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(mySistema_Destino, 10, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Upper-cased with the current culture's rules before it is fitted to its 50-wide
            // field.
            Retorno += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myNome_Prefeitura.ToUpper(), 50, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            Retorno += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCNPJ_Prefeitura, 14, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            Retorno += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myData_Geracao_TXT.ToString("ddMMyyyy"), 8, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            Retorno += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myMes_Ano_Notas.ToString("MMyyyy"), 6, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            Retorno += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myNome_Sistema_Emissor, 15, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            Retorno += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myVersao_Layout.ToString(), 45, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // This last field is the only one passed the Direita side option; the others use
            // Esquerda.
            Retorno += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myIndentificador_Layout.ToString(), 1, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Direita);
            return Retorno;
        }

    }

    /// <summary>
    /// Emitter line: type code 1, the emitter document in a 98-wide field, then identifier 1, so
    /// the requested widths total 100.
    /// </summary>
    public class clsRegistro_1
    {
        private const int myTipo_Registro_1 = 1;
        private const int myIdentificador_1 = 1;
        private string myCPF_CNPJ_Emitente = string.Empty; // cPF ou CNPJ completo

        public int Tipo_Registro_1
        {
            get { return myTipo_Registro_1; }
        }
        public string CPF_CNPJ_Emitente
        {
            get { return myCPF_CNPJ_Emitente; }
            set { myCPF_CNPJ_Emitente = value; }
        }
        public int Identificador_1
        {
            get { return myIdentificador_1; }  
        }
        public override string ToString()
        {
            string Retorno = String.Empty;
            Retorno += myTipo_Registro_1.ToString();
            Retorno += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCPF_CNPJ_Emitente, 98, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            Retorno += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Identificador_1.ToString(), 1, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            return Retorno;
        }
    }
}
