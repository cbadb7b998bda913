using System;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.DAYCOVAL.C400
{
    /// <summary>
    /// Header record, type 0, of the 400-column remittance file; the defaults hold the fixed
    /// literals and the bank code.
    /// </summary>
    public class clsRegistro_Header
    {
        private string myCodigo_Registro = "0";
        /// <summary>
        /// Codigo do registro 0
        /// </summary>
        public string Codigo_Registro
        {
            get
            {
                return myCodigo_Registro;
            }
            set
            {
                myCodigo_Registro = value;
            }
        }
        private string myCodigo_Remessa = "1";
        /// <summary>
        /// Codigo da remessa. Alfanumérico. Constante “1”.
        /// </summary>
        public string Codigo_Remessa
        {
            get
            {
                return myCodigo_Remessa;
            }
            set
            {
                myCodigo_Remessa = value;
            }
        }
        private string myLiteral_Remessa = "REMESSA";
        /// <summary>
        /// Literal remessa. Alfanumérico. Constante – “REMESSA”.
        /// </summary>
        public string Literal_Remessa
        {
            get
            {
                return myLiteral_Remessa;
            }
            set
            {
                myLiteral_Remessa = value;
            }
        }
        private string myCodigo_Servico = "01";
        /// <summary>
        /// Código do serviço. Alfanumérico. Constante - “Envio/Alteração de Títulos de Cobrança” ou 01.
        /// </summary>
        public string Codigo_Servico
        {
            get
            {
                return myCodigo_Servico;
            }
            set
            {
                myCodigo_Servico = value;
            }
        }
        private string myLiteral_Servico = "COBRANCA";
        /// <summary>
        /// Literal Servico. Alfanumérico. Constante – “COBRANÇA”.
        /// </summary>
        public string Literal_Servico
        {
            get
            {
                return myLiteral_Servico;
            }
            set
            {
                myLiteral_Servico = value;
            }
        }
        private string myCodigo_Empresa_Convenio = string.Empty;
        /// <summary>
        /// Código da empresa / número do convênio. Alfanumérico.
        /// </summary>
        public string Codigo_Empresa
        {
            get
            {
                return myCodigo_Empresa_Convenio;
            }
            set
            {
                myCodigo_Empresa_Convenio = value;
            }
        }
        private string myNome_Empresa = string.Empty;
        /// <summery>
        /// Nome da empresa deve ser o mesmo registrado no BANCO DAYCOVAL. Alfanumérico.
        /// </summery>
        public string Nome_Empresa
        {
            get
            {
                return myNome_Empresa;
            }
            set
            {
                myNome_Empresa = value;
            }
        }
        private string myCodigo_Banco = "707";
        /// <summary>
        /// Código do banco. Alfanumérico. Constante ”707".
        /// </summary>
        public string Codigo_Banco
        {
            get
            {
                return myCodigo_Banco;
            }
            set
            {
                myCodigo_Banco = value;
            }
        }
        private string myNome_Banco = "BANCO DAYCOVAL";
        /// <summary>
        /// Nome do banco. Alfanumérico. Constante “BANCO DAYCOVAL”.
        /// </summary>
        public string Nome_Banco
        {
            get
            {
                return myNome_Banco;
            }
            set
            {
                myNome_Banco = value;
            }
        }
        private DateTime myData_Gravacao = DateTime.MinValue;
        /// <summary>
        /// Data para gravação do arquivo. Data deve estar no formato DDMMAA. Data deve ser maior que
        /// a do último arquivo enviado.
        /// </summary>
        public DateTime Data_Gravacao
        {
            get
            {
                return myData_Gravacao;
            }
            set
            {
                myData_Gravacao = value;
            }
        }
        private string myBrancos = string.Empty;
        /// <summary>
        /// Brancos
        /// </summary>
        public string Brancos
        {
            get
            {
                return myBrancos;
            }
            set
            {
                myBrancos = value;
            }
        }
        /// <summary>
        /// The header's sequence number goes in the last 6 columns of the line, padded with zeros.
        /// </summary>
        private int Sequencial = 0;
        /// <summary>
        /// Número sequencial do registro. Alfanumérico. Este número deve ser sequencial, se houver
        /// quebra na sequência, o arquivo será rejeitado. Número deve ser “000001” neste registro.
        /// </summary>
        public int Sequencial1
        {
            get
            {
                return Sequencial;
            }
            set
            {
                Sequencial = value;
            }
        }

        /// <summary>
        /// Builds one 400-column header line: widths 1+1+7+2+15+20+30+3+15+6+294+6 add up to 400,
        /// so a changed width shifts every later column.
        /// </summary>
        public override string ToString()
        {
            string _Texto = "";

            _Texto += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Registro, 1, ' ');
            _Texto += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Remessa, 1, ' ');
            _Texto += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myLiteral_Remessa, 7, ' ');
            _Texto += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Servico, 2, '0');
            _Texto += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myLiteral_Servico, 15, ' ');
            _Texto += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Empresa_Convenio, 20, ' ', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            _Texto += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myNome_Empresa, 30, ' ', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // The bank code is appended with no padding, so it must already be exactly 3
            // characters or the line length changes.
            _Texto += myCodigo_Banco;
            _Texto += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myNome_Banco, 15, ' ');
            // Written as day, month, two-digit year; the default DateTime.MinValue would print
            // 010101.
            _Texto += myData_Gravacao.ToString("ddMMyy");
            // Pads the empty filler out to 294 spaces.
            _Texto += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myBrancos, 294, ' ');
            _Texto += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(Sequencial1, 0, 6);

            // Accents are removed after the line is built.
            return Texto.Remover_Acentos(_Texto);
        }
    }
}
