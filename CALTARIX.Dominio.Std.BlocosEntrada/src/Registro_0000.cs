using System.Collections.Generic;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    /// <summary>
    /// Classe do registro 0000 - Dados Empresa e Parâmetros Arquivo
    /// </summary>
    public class Registro_0000
    {
        #region "Variáveis Privadas"
        /// <summary>
        /// The lists are created in the constructor and exposed through getters only. They are
        /// never null, so callers add items to them rather than replace them.
        /// </summary>
        private List<Registro_0020> mvarRegistros_0020;
        private List<Registro_0021> mvarRegistros_0021;
        private List<Registro_0030> mvarRegistros_0030;
        private List<Registro_0100> mvarRegistros_0100;
        private List<Registro_0110> mvarRegistros_0110;
        private List<Registro_0120> mvarRegistros_0120;
        private List<Registro_0115> mvarRegistros_0115;
        private List<Registro_0130> mvarRegistros_0130;
        private List<Registro_0160> mvarRegistros_0160;
        private List<Registro_0200> mvarRegistros_0200;
        private List<Registro_0220> mvarRegistros_0220;
        private List<Registro_0230> mvarRegistros_0230;
        private List<Registro_0240> mvarRegistros_0240;
        private List<Registro_1000> mvarRegistros_1000;
        #endregion

        #region "Propriedades - Cabeçalho"

        /// <summary>
        /// Fixed by the private setter, and always the first field of the line.
        /// </summary>
        public string Identificacao_Registro { get; private set; } = "0000";
        #endregion

        #region "Propriedades - Dados da Empresa"

        /// <summary>
        /// Written as given, with no trimming, padding or length check, so the 14 positions are not
        /// enforced here.
        /// </summary>
        public string Inscricao_Empresa { get; set; } // 14 pos
        #endregion

        #region "Construtor"
        public Registro_0000()
        {
            mvarRegistros_0020 = new List<Registro_0020>();
            mvarRegistros_0021 = new List<Registro_0021>();
            mvarRegistros_0030 = new List<Registro_0030>();
            mvarRegistros_0100 = new List<Registro_0100>();
            mvarRegistros_0110 = new List<Registro_0110>();
            mvarRegistros_0120 = new List<Registro_0120>();
            mvarRegistros_0115 = new List<Registro_0115>();
            mvarRegistros_0130 = new List<Registro_0130>();
            mvarRegistros_0160 = new List<Registro_0160>();
            mvarRegistros_0200 = new List<Registro_0200>();
            mvarRegistros_0220 = new List<Registro_0220>();
            mvarRegistros_0230 = new List<Registro_0230>();
            mvarRegistros_0240 = new List<Registro_0240>();
            mvarRegistros_1000 = new List<Registro_1000>();
        }
        #endregion
        #region "Propriedades"
        
        /// <summary>
        /// Lista de registros de cadastro de terceiros (0020)
        /// </summary>
        public List<Registro_0020> Registros_0020 { get { return mvarRegistros_0020; } }
        
        /// <summary>
        /// Lista de registros de cadastro de pessoas vinculadas (0021)
        /// </summary>
        public List<Registro_0021> Registros_0021 { get { return mvarRegistros_0021; } }
        
        /// <summary>
        /// Lista de registros de cadastro de pessoas físicas (0030)
        /// </summary>
        public List<Registro_0030> Registros_0030 { get { return mvarRegistros_0030; } }
        
        /// <summary>
        /// Lista de registros de cadastro de produtos e serviços (0100)
        /// </summary>
        public List<Registro_0100> Registros_0100 { get { return mvarRegistros_0100; } }
        
        /// <summary>
        /// Lista de registros de cadastro de compras válidas (0110)
        /// </summary>
        public List<Registro_0110> Registros_0110 { get { return mvarRegistros_0110; } }
        
        /// <summary>
        /// Lista de registros de cadastro de fornecimento de combustíveis e lubrificantes para produtor rural ICMS (0120)
        /// </summary>
        public List<Registro_0120> Registros_0120 { get { return mvarRegistros_0120; } }
        
        /// <summary>
        /// Lista de registros de cadastro de fornecimento de combustíveis e lubrificantes para produtor rural PIS/COFINS (0115)
        /// </summary>
        public List<Registro_0115> Registros_0115 { get { return mvarRegistros_0115; } }
        
        /// <summary>
        /// Lista de registros de cadastro de equipamentos Ativo Permanente (0130)
        /// </summary>
        public List<Registro_0130> Registros_0130 { get { return mvarRegistros_0130; } }
        
        /// <summary>
        /// Lista de registros de cadastro de grupos de produtos e serviços (0160)
        /// </summary>
        public List<Registro_0160> Registros_0160 { get { return mvarRegistros_0160; } }
        
        /// <summary>
        /// Lista de registros de cadastro de plano de contas (0200)
        /// </summary>
        public List<Registro_0200> Registros_0200 { get { return mvarRegistros_0200; } }
        
        /// <summary>
        /// Lista de registros de cadastro de históricos contábeis (0220)
        /// </summary>
        public List<Registro_0220> Registros_0220 { get { return mvarRegistros_0220; } }
        
        /// <summary>
        /// Lista de registros de cadastro de departamentos (0230)
        /// </summary>
        public List<Registro_0230> Registros_0230 { get { return mvarRegistros_0230; } }
        
        /// <summary>
        /// Lista de registros de cadastro de centros de custos (0240)
        /// </summary>
        public List<Registro_0240> Registros_0240 { get { return mvarRegistros_0240; } }
        
        /// <summary>
        /// Lista de registros de notas fiscais de entrada e saída (1000)
        /// </summary>
        public List<Registro_1000> Registros_1000 { get { return mvarRegistros_1000; } }
        #endregion

        #region "Métodos Auxiliares"

        /// <summary>
        /// Verifica se existe um registro 0020 com o CNPJ especificado
        /// </summary>
        /// <param name="sCNPJ">CNPJ a ser verificado</param>
        /// <returns>True se existe registro 0020 com o CNPJ especificado</returns>
        public bool Existe_Registro_0020(string sCNPJ)
        {
            // Linear scan with an ordinal, case-sensitive comparison. Only the argument is
            // trimmed, so a stored value "123 " never matches "123". A null argument throws
            // NullReferenceException.
            foreach (var reg0020 in mvarRegistros_0020)
            {
                if (reg0020.Inscricao == sCNPJ.Trim())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Verifica se existe um registro 0100 com o código especificado
        /// </summary>
        /// <param name="sCodigo">Código do produto a ser verificado</param>
        /// <returns>True se existe registro 0100 com o código especificado</returns>
        public bool Existe_Registro_0100(string sCodigo)
        {
            foreach (var reg0100 in mvarRegistros_0100)
            {
                // The argument is trimmed but the stored code is not. A null argument throws.
                if (reg0100.Codigo_Produto == sCodigo.Trim())
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Verifica se existe um registro 0160 com o código especificado
        /// </summary>
        /// <param name="sCodigo">Código do grupo a ser verificado</param>
        /// <returns>True se existe registro 0160 com o código especificado</returns>
        public bool Existe_Registro_0160(string sCodigo)
        {
            foreach (var reg0160 in mvarRegistros_0160)
            {
                // Same rule: the argument is trimmed, the stored code is not, and a null argument
                // throws.
                if (reg0160.Codigo_Reduzido == sCodigo.Trim())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Verifica se existe um registro 0200 com o código especificado
        /// </summary>
        /// <param name="sCodigo">Código da conta contábil a ser verificado</param>
        /// <returns>True se existe registro 0200 com o código especificado</returns>
        public bool Existe_Registro_0200(string sCodigo)
        {
            foreach (var reg0200 in mvarRegistros_0200)
            {
                // No trimming here, so " 10" does not match "10". A null argument matches an entry
                // whose code is null.
                if (reg0200.Codigo_Reduzido == sCodigo)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Verifica se existe um registro 0220 com o código especificado
        /// </summary>
        /// <param name="iCodigo">Código do histórico contábil a ser verificado</param>
        /// <returns>True se existe registro 0220 com o código especificado</returns>
        public bool Existe_Registro_0220(int iCodigo)
        {
            foreach (var reg0220 in mvarRegistros_0220)
            {
                if (reg0220.Codigo == iCodigo)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Verifica se existe um registro 0230 com o código especificado
        /// </summary>
        /// <param name="iCodigo">Código do departamento a ser verificado</param>
        /// <returns>True se existe registro 0230 com o código especificado</returns>
        public bool Existe_Registro_0230(string iCodigo)
        {
            // Despite the name, the code is a string, compared exactly with no trimming.
            foreach (var reg0230 in mvarRegistros_0230)
            {
                if (reg0230.Codigo == iCodigo)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Verifica se existe um registro 0240 com o código especificado
        /// </summary>
        /// <param name="iCodigo">Código do centro de custo a ser verificado</param>
        /// <returns>True se existe registro 0240 com o código especificado</returns>
        public bool Existe_Registro_0240(string iCodigo)
        {
            // Exact string comparison with no trimming, so " 5" does not match "5".
            foreach (var reg0240 in mvarRegistros_0240)
            {
                if (reg0240.Codigo == iCodigo)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Verifica se existe um registro 1000 com o número especificado
        /// </summary>
        /// <param name="iNumero">Número da NF a ser verificado</param>
        /// <returns>True se existe registro 1000 com o número especificado</returns>
        public bool Existe_Registro_1000(int iNumero)
        {
            foreach (var reg1000 in mvarRegistros_1000)
            {
                // Only the document number is compared, so it returns true for any invoice with
                // that number.
                if (reg1000.Numero_Documento == iNumero)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion


        /// <summary>
        /// Produces "|0000|&lt;inscription&gt;|". For example, "123" gives "|0000|123|", and a null
        /// inscription gives "|0000||".
        /// </summary>
        public override string ToString()
        {
            string linha = "|" + Identificacao_Registro + "|";
            linha += Inscricao_Empresa + "|";
            return linha;
        }


    }
}
