/*
 * Builds one 240-position record line for segment J with operational code 52, whose fields, per
 * the position comments, run from 001 to 240. Callers set the properties here and the lote, record
 * and bank fields that ToString reads from the clsControle base, then call ToString. ToString
 * reads every field, writes each into a fixed slot in Append order and passes the whole line
 * through Texto.Remover_Acentos. The setters store values unchecked, so all widths, padding and
 * null handling happen at ToString time.
 */
using System.Linq;
using System.Text;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
    public class clsSegmento_J52 : clsControle
    {
        /// <summary>
        /// A constant, so Servico_Segmento has no setter and position 014 of every line from this
        /// class holds J.
        /// </summary>
        private const string myServico_Segmento = "J";
        /// <summary>
        /// Starts at 1; ToString writes it in positions 009 to 013, filled with '0' on the Esquerda
        /// side.
        /// </summary>
        private int myServico_Registro_Lote = 1;
        /// <summary>
        /// Fills the single position 015 with ' ' as the fill character; it starts empty, so that
        /// slot holds only fill unless a caller sets it.
        /// </summary>
        private string myServico_CNAB = string.Empty;
        /// <summary>
        /// Never initialised here, so an unset value is the enum's 0; its integer fills positions
        /// 016 to 017 with '0' on the Esquerda side, a slot the layout comments skip.
        /// </summary>
        private clsTipos_Enum.eCodigo_Movimento_Remessa myServico_Codigo_Movimento;
        /// <summary>
        /// Written as the two characters 52 in positions 018 to 019; being a constant, it is the
        /// same on every line this class builds.
        /// </summary>
        private const int myCodigo_Registro_Operacinal = 52;

        /// <summary>
        /// Each of the three inscription types is written as its enum's integer in a one-position
        /// slot (020, 076 and 132); with no value set, each is the enum's 0.
        /// </summary>
        clsTipos_Enum.eTipo_Inscricao_Pagador myDados_Pagador_Inscricao_Tipo;
        /// <summary>
        /// The payer and payee inscription numbers start as null, and ToString calls .ToString() on
        /// each of them. Both must be set before the line is built, or a NullReferenceException is
        /// thrown. The guarantor number starts empty. Each takes 15 characters filled with '0'.
        /// </summary>
        private string myDados_Pagador_Inscricao_Numero;
        private string myDados_Pagador_Nome = string.Empty;
        clsTipos_Enum.eTipo_Inscricao_Beneficiario myDados_Beneficiario_Inscricao_Tipo;
        private string myDados_Beneficiario_Inscricao_Numero;
        private string myDados_Beneficiario_Nome = string.Empty;
        /// <summary>
        /// The guarantor block follows the payer and payee pattern: type in 132, number in 133 to
        /// 147, name in 148 to 187.
        /// </summary>
        clsTipos_Enum.eTipo_Inscricao_Pagador_Avalista myDados_Pagador_Avalista_Inscricao_Tipo;
        private string myDados_Pagador_Avalista_Inscricao_Numero = string.Empty;
        private string myDados_Pagador_Avalista_Nome = string.Empty;
        /// <summary>
        /// Trailing filler for positions 188 to 240, 53 positions padded with ' ' on the Direita
        /// side; left empty, it yields a tail of fill only.
        /// </summary>
        private string myCNAB = string.Empty;

        public clsSegmento_J52()
        {
        }

        /// <summary>
        /// No range check here; a value with more than five digits reaches the 009 to 013 slot as
        /// is, and its fit depends on how Texto.Pegar_Texto_Largura_Fixa handles overlong text.
        /// </summary>
        public int Servico_Registro_Lote
        {
            get
            {
                return myServico_Registro_Lote;
            }
            set
            {
                myServico_Registro_Lote = value;
            }
        }

        public string Servico_Segmento
        {
            get
            {
                return myServico_Segmento;
            }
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
            get
            {
                return myCodigo_Registro_Operacinal;
            }
        }


        public clsTipos_Enum.eTipo_Inscricao_Pagador Dados_Pagador_Inscricao_Tipo
        {
            get { return myDados_Pagador_Inscricao_Tipo; }
            set { myDados_Pagador_Inscricao_Tipo = value; }
        }

        /// <summary>
        /// Stored as given, with no trimming or digit check; ToString pads it to 15 positions with
        /// '0' on the Esquerda side.
        /// </summary>
        public string Dados_Pagador_Inscricao_Numero
        {
            get { return myDados_Pagador_Inscricao_Numero; }
            set { myDados_Pagador_Inscricao_Numero = value; }
        }

        /// <summary>
        /// Names take 40 positions, padded with ' ' on the Direita side; Texto.Remover_Acentos runs
        /// once over the whole line in ToString, not here.
        /// </summary>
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
        /// Reads the inherited Controle_Codigo_BB, Controle_Lote and Controle_Registro first, so
        /// those must be set on the base before calling. The line is rebuilt from the current
        /// values on each call and nothing is cached.
        /// </summary>
        public override string ToString()
        {
            // The order of the Append calls is the record layout, so moving or inserting one
            // shifts every later field. The slots with no position comment follow from their
            // neighbours: the movement code fills 016 to 017, and the three types fill 020, 076
            // and 132, which brings the total to 240.
            return (Texto.Remover_Acentos((new StringBuilder())
                 .Append(Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_BB, 3))             //3 posições 001 a 003   3(003)
                 .Append(Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0'))                           //4 posições 004 a 007   4(007)
                 .Append(Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1))           //1 posições 008 a 008   1(008)
                 .Append(Texto.Pegar_Texto_Largura_Fixa(myServico_Registro_Lote.ToString(), 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda))                                            //5 posições 009 a 013   5(013)
                 .Append(Texto.Pegar_Texto_Largura_Fixa(myServico_Segmento, 1))         //1 posições 014 a 014   1(014)
                 .Append(Texto.Pegar_Texto_Largura_Fixa(myServico_CNAB, 1, ' '))         //1 posições 015 a 015   1(015)
                 .Append(Texto.Pegar_Texto_Largura_Fixa(((int)myServico_Codigo_Movimento).ToString(), 2, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda))

                 .Append(Texto.Pegar_Texto_Largura_Fixa(myCodigo_Registro_Operacinal.ToString(), 2))                                      //2 posições 018 a 019   2(019)
                 .Append(Texto.Pegar_Texto_Largura_Fixa(((int)myDados_Pagador_Inscricao_Tipo).ToString(), 1))

                 .Append(Texto.Pegar_Texto_Largura_Fixa(myDados_Pagador_Inscricao_Numero.ToString(), 15, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda))                             //15 posições 021 a 035  15(035)
                 .Append(Texto.Pegar_Texto_Largura_Fixa(myDados_Pagador_Nome, 40, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita))                //40 posições 036 a 075  40(075)

                 .Append(Texto.Pegar_Texto_Largura_Fixa(((int)myDados_Beneficiario_Inscricao_Tipo).ToString(), 1))
                 .Append(Texto.Pegar_Texto_Largura_Fixa(myDados_Beneficiario_Inscricao_Numero.ToString(), 15, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda))                     //15 posições 077 091  15(091)
                 .Append(Texto.Pegar_Texto_Largura_Fixa(myDados_Beneficiario_Nome, 40, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita))               //40 posições 092 131  40(131)

                 .Append(Texto.Pegar_Texto_Largura_Fixa(((int)myDados_Pagador_Avalista_Inscricao_Tipo).ToString(), 1))
                 .Append(Texto.Pegar_Texto_Largura_Fixa(myDados_Pagador_Avalista_Inscricao_Numero.ToString(), 15, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda))            //15 posições 133 147  15(147)
                 .Append(Texto.Pegar_Texto_Largura_Fixa(myDados_Pagador_Avalista_Nome, 40, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita))     //40 posições 148 187  40(187)

                 .Append(Texto.Pegar_Texto_Largura_Fixa(myCNAB, 53, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita))                       //53 posições 188 240  53(240)
               .ToString()));
        }
    }
}
