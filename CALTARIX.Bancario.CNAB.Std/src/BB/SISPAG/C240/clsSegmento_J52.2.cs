/*
 * Holds the values of one fixed-width line and turns them into text in ToString. A caller sets the
 * properties here and the Controle_Codigo_BB, Controle_Lote and Controle_Registro members
 * inherited from clsControle, then calls ToString. ToString appends each field through the Texto
 * width helpers in a fixed column order and finally passes the whole line through
 * Texto.Remover_Acentos. The segment letter "J" and the code 52 are constants behind read-only
 * properties. Three blocks of Inscricao type, Inscricao number and name share the same 1, 15 and
 * 40 layout, and 53 filler positions close the line.
 */
using CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
    public class clsSegmento_J52 : clsControle
    {
        

        private clsTipos_Enum.eCodigo_Movimento_Remessa myServico_Codigo_Movimento;
        private const string myServico_Segmento = "J";
        /// <summary>
        /// Starts at 1 and nothing in this class changes it, so each instance keeps 1 unless the
        /// caller sets its sequence; ToString writes it as 5 characters with '0' fill on the
        /// eEsquerda side.
        /// </summary>
        private int myServico_Registro_Lote = 1;

        private string myServico_CNAB = string.Empty;

        private const int myCodigo_Registro_Operacinal = 52;

        private clsTipos_Enum.eTipo_Inscricao_Pagador myDados_Pagador_Inscricao_Tipo;
        /// <summary>
        /// Has no initializer, so it starts null; it must be assigned before ToString, where
        /// calling .ToString() on a null string throws NullReferenceException.
        /// </summary>
        private string myDados_Pagador_Inscricao_Numero;
        private string myDados_Pagador_Nome = string.Empty;

        private clsTipos_Enum.eTipo_Inscricao_Beneficiario myDados_Beneficiario_Inscricao_Tipo;
        /// <summary>
        /// Also starts null, so it has the same precondition as the payer number.
        /// </summary>
        private string myDados_Beneficiario_Inscricao_Numero;
        private string myDados_Beneficiario_Nome = string.Empty;

        private clsTipos_Enum.eTipo_Inscricao_Pagador_Avalista myDados_Pagador_Avalista_Inscricao_Tipo;
        /// <summary>
        /// Starts empty rather than null, so ToString still succeeds when no guarantor data is
        /// given.
        /// </summary>
        private string myDados_Pagador_Avalista_Inscricao_Numero = string.Empty;
        private string myDados_Pagador_Avalista_Nome = string.Empty;

        private string myCNAB = string.Empty;
        

        

        public clsSegmento_J52()
        {

        }

        
        public int Servico_Registro_Lote
        {
            get { return myServico_Registro_Lote; }
            set { myServico_Registro_Lote = value; }
        }

        public string Servico_Segmento
        {
            get { return myServico_Segmento; }            
        }

        public string Servico_CNAB
        {
            get { return myServico_CNAB; }
            set { myServico_CNAB = value; }
        }

        public clsTipos_Enum.eCodigo_Movimento_Remessa Servico_Codigo_Movimento
        {
            get { return myServico_Codigo_Movimento; }
            set { myServico_Codigo_Movimento = value; }
        }

        public int Codigo_Registro_Operacinal
        {
            get { return myCodigo_Registro_Operacinal; }            
        }

        public clsTipos_Enum.eTipo_Inscricao_Pagador Dados_Pagador_Inscricao_Tipo
        {
            get { return myDados_Pagador_Inscricao_Tipo; }
            set { myDados_Pagador_Inscricao_Tipo = value; }
        }

        public string Dados_Pagador_Inscricao_Numero
        {
            get { return myDados_Pagador_Inscricao_Numero; }
            set { myDados_Pagador_Inscricao_Numero = value; }
        }

        public string Dados_Pagador_Nome
        {
            get { return myDados_Pagador_Nome; }
            set { myDados_Pagador_Nome = value; }
        }



        public clsTipos_Enum.eTipo_Inscricao_Beneficiario Dados_Beneficiario_Inscricao_Tipo
        {
            get { return myDados_Beneficiario_Inscricao_Tipo; }
            set { myDados_Beneficiario_Inscricao_Tipo = value; }
        }

        public string Dados_Beneficiario_Inscricao_Numero
        {
            get { return myDados_Beneficiario_Inscricao_Numero; }
            set { myDados_Beneficiario_Inscricao_Numero = value; }
        }

        public string Dados_Beneficiario_Nome
        {
            get { return myDados_Beneficiario_Nome; }
            set { myDados_Beneficiario_Nome = value; }
        }



        public clsTipos_Enum.eTipo_Inscricao_Pagador_Avalista Dados_Pagador_Avalista_Inscricao_Tipo
        {
            get { return myDados_Pagador_Avalista_Inscricao_Tipo; }
            set { myDados_Pagador_Avalista_Inscricao_Tipo = value; }
        }

        public string Dados_Pagador_Avalista_Inscricao_Numero
        {
            get { return myDados_Pagador_Avalista_Inscricao_Numero; }
            set { myDados_Pagador_Avalista_Inscricao_Numero = value; }
        }

        public string Dados_Pagador_Avalista_Nome
        {
            get { return myDados_Pagador_Avalista_Nome; }
            set { myDados_Pagador_Avalista_Nome = value; }
        }


        public string CNAB
        {
            get { return myCNAB; }
            set { myCNAB = value; }
        }

        

        /// <summary>
        /// Requests widths of 3, 4, 1, 5, 1, 1, 2 and 2, then three groups of 1, 15 and 40, then
        /// 53, which add up to 240. Inserting, removing or resizing any field shifts every column
        /// after it.
        /// </summary>
        public override string ToString() {
            string mySaida = "";

            mySaida += Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_BB, 3);
            mySaida += Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            mySaida += Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);

            mySaida += Texto.Pegar_Texto_Largura_Fixa(myServico_Registro_Lote.ToString(), 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.eEsquerda);
            mySaida += Texto.Pegar_Texto_Largura_Fixa(myServico_Segmento, 1);            
            // Servico_CNAB is asked for one position with space fill and no side argument, unlike
            // the zero-filled numeric fields around it.
            mySaida += Texto.Pegar_Texto_Largura_Fixa(myServico_CNAB, 1, ' ');
            mySaida += Texto.Pegar_Texto_Largura_Fixa(((int)myServico_Codigo_Movimento).ToString(), 2, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.eEsquerda);

            // The constant 52 already has two digits, so no fill character is passed.
            mySaida += Texto.Pegar_Texto_Largura_Fixa(myCodigo_Registro_Operacinal.ToString(), 2);

            // Each Inscricao type is cast to int and its decimal text goes into one position, so a
            // member value above 9 yields more digits than that width.
            mySaida += Texto.Pegar_Texto_Largura_Fixa(((int)myDados_Pagador_Inscricao_Tipo).ToString(), 1);
            mySaida += Texto.Pegar_Texto_Largura_Fixa(myDados_Pagador_Inscricao_Numero.ToString(), 15, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.eEsquerda);
            mySaida += Texto.Pegar_Texto_Largura_Fixa(myDados_Pagador_Nome, 40, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.eDireita);
            
            mySaida += Texto.Pegar_Texto_Largura_Fixa(((int)myDados_Beneficiario_Inscricao_Tipo).ToString(), 1);
            mySaida += Texto.Pegar_Texto_Largura_Fixa(myDados_Beneficiario_Inscricao_Numero.ToString(), 15, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.eEsquerda);
            mySaida += Texto.Pegar_Texto_Largura_Fixa(myDados_Beneficiario_Nome, 40, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.eDireita);

            mySaida += Texto.Pegar_Texto_Largura_Fixa(((int)myDados_Pagador_Avalista_Inscricao_Tipo).ToString(), 1);
            mySaida += Texto.Pegar_Texto_Largura_Fixa(myDados_Pagador_Avalista_Inscricao_Numero.ToString(), 15, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.eEsquerda);
            mySaida += Texto.Pegar_Texto_Largura_Fixa(myDados_Pagador_Avalista_Nome, 40, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.eDireita);

            // The trailing filler comes from the CNAB property: 53 positions, space-filled on the
            // eDireita side.
            mySaida += Texto.Pegar_Texto_Largura_Fixa(myCNAB, 53, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.eDireita);

            // Runs once over the whole assembled line after every width has been applied, so all
            // three name fields and the filler pass through it.
            mySaida = Texto.Remover_Acentos(mySaida);
            return mySaida;
        }
    }
}
