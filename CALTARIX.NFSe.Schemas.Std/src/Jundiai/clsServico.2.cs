/*
 * Holds the amounts, codes and tax parameters of one service for the Jundiai layout as fields
 * behind properties, with defaults so an unfilled object still holds usable values. Monetary
 * fields start at zero and IssRetido starts at eTsSimNao.nao. The PIS/COFINS rates, the total-tax
 * percentages and the IBS/CBS codes start from fixed literals. Only the Aliquota setter transforms
 * its input, by dividing it by 100; every other property returns exactly what was stored.
 */
using CALTARIX.NFSe.Schemas.Std;

namespace CALTARIX.NFSe.Schemas.Std.Jundiai
{
    public class clsServico
    {
        #region VARIAVEIS
        /// <summary>
        /// new decimal() is zero, so every monetary field of a fresh object reads 0 until it is
        /// assigned.
        /// </summary>
        private decimal myValorServicos = new decimal(); 
        private eTsSimNao myIssRetido = eTsSimNao.nao;        
        private decimal myValorIss = new decimal(); 
        private decimal myBaseCalculo = new decimal();         
        private decimal myAliquota = new decimal(); 
        private decimal myValorLiquidoNfse = new decimal();        
        private string myItemListaServico = string.Empty;         
        private string myCodigoTributacaoMunicipio = string.Empty;         
        private string myDiscriminacao = string.Empty;         
        private string myCodigoMunicipio = string.Empty;
        private string myCpf = string.Empty;
        private decimal myValorDeducoes = new decimal();
        private decimal myValorPis = new decimal();
        private decimal myValorCofins = new decimal();
        private decimal myValorInss = new decimal();
        private decimal myValorIr = new decimal();
        private decimal myValorCsll = new decimal();
        private decimal myOutrasRetencoes = new decimal();
        private decimal myValorIbs = new decimal();
        private decimal myValorCbs = new decimal();
        /// <summary>
        /// Stored as given. Unlike Aliquota, assigning AliqPis or AliqCofins does not divide by
        /// 100, so 0.65 stays 0.65.
        /// </summary>
        private decimal myAliqPis = 0.65m;
        private decimal myAliqCofins = 3.00m;

        /// <summary>
        /// Off by default; set only by the caller through RetemPisCofins.
        /// </summary>
        private bool myRetemPisCofins = false;
        private string myCodigoNbs = "0000000";
        /// <summary>
        /// Kept as text, so the value is passed on exactly as written rather than formatted from a
        /// number, and 13.45 keeps its dot whatever the machine culture.
        /// </summary>
        private string myTribPTotTribFed = "13.45"; 
        private string myTribPTotTribEst = "0.00"; 
        private string myTribPTotTribMun = "3.90";
        /// <summary>
        /// IBS/CBS defaults. The integer fields start at zero, the code strings start as fixed
        /// zero-filled literals, and IbsCLocalidadeIncid starts empty.
        /// </summary>
        private int myIbsFinNFSe = 0; 
        private int myIbsIndFinal = 0;
        private string myIbsCIndOp = "000000"; 
        private int myIbsIndDest = 0; 
        private string myIbsCST = "000"; 
        private string myIbsCClassTrib = "000000";
        private string myIbsCLocalidadeIncid = ""; 
        private string myIbsPRedutor = "0"; 
        #endregion                
        #region PROPRIEDADES
        public bool RetemPisCofins { get => myRetemPisCofins; set => myRetemPisCofins = value; }
        public decimal ValorServicos { get => myValorServicos; set => myValorServicos = value; }
        public eTsSimNao IssRetido { get => myIssRetido; set => myIssRetido = value; }
        public decimal ValorIss { get => myValorIss; set => myValorIss = value; }        
        public decimal BaseCalculo { get => myBaseCalculo; set => myBaseCalculo = value; }
        /// <summary>
        /// The setter stores value / 100 and the getter returns the stored value, so setting 5
        /// reads back as 0.05. Copying Aliquota from one instance to another through these
        /// properties divides again, turning 0.05 into 0.0005.
        /// </summary>
        public decimal Aliquota { get => myAliquota; set => myAliquota = (value / 100); }
        public decimal ValorLiquidoNfse { get => myValorLiquidoNfse; set => myValorLiquidoNfse = value; }
        public string ItemListaServico { get => myItemListaServico; set => myItemListaServico = value; }
        public string CodigoTributacaoMunicipio { get => myCodigoTributacaoMunicipio; set => myCodigoTributacaoMunicipio = value; }
        public string Discriminacao { get => myDiscriminacao; set => myDiscriminacao = value; }
        public string CodigoMunicipio { get => myCodigoMunicipio; set => myCodigoMunicipio = value; }
        public string Cpf { get => myCpf; set => myCpf = value; }
        public decimal ValorDeducoes { get => myValorDeducoes; set => myValorDeducoes = value; }
        public decimal ValorPis { get => myValorPis; set => myValorPis = value; }
        public decimal ValorCofins { get => myValorCofins; set => myValorCofins = value; }
        public decimal ValorInss { get => myValorInss; set => myValorInss = value; }
        public decimal ValorIr { get => myValorIr; set => myValorIr = value; }
        public decimal ValorCsll { get => myValorCsll; set => myValorCsll = value; }
        public decimal OutrasRetencoes { get => myOutrasRetencoes; set => myOutrasRetencoes = value; }
        public decimal ValorIbs { get => myValorIbs; set => myValorIbs = value; }
        public decimal ValorCbs { get => myValorCbs; set => myValorCbs = value; }
        public decimal AliqPis { get => myAliqPis; set => myAliqPis = value; }
        public decimal AliqCofins { get => myAliqCofins; set => myAliqCofins = value; }
        /// <summary>
        /// Returns the seven-character default until a caller assigns another code.
        /// </summary>
        public string CodigoNbs { get => myCodigoNbs; set => myCodigoNbs = value; }
        public string TribPTotTribFed { get => myTribPTotTribFed; set => myTribPTotTribFed = value; }
        public string TribPTotTribEst { get => myTribPTotTribEst; set => myTribPTotTribEst = value; }
        public string TribPTotTribMun { get => myTribPTotTribMun; set => myTribPTotTribMun = value; }
        public int IbsFinNFSe { get => myIbsFinNFSe; set => myIbsFinNFSe = value; }
        public int IbsIndFinal { get => myIbsIndFinal; set => myIbsIndFinal = value; }
        public string IbsCIndOp { get => myIbsCIndOp; set => myIbsCIndOp = value; }
        public int IbsIndDest { get => myIbsIndDest; set => myIbsIndDest = value; }
        public string IbsCST { get => myIbsCST; set => myIbsCST = value; }
        public string IbsCClassTrib { get => myIbsCClassTrib; set => myIbsCClassTrib = value; }
        public string IbsCLocalidadeIncid { get => myIbsCLocalidadeIncid; set => myIbsCLocalidadeIncid = value; }
        /// <summary>
        /// A string like the other IBS fields, so any number format the caller uses is kept as is.
        /// </summary>
        public string IbsPRedutor { get => myIbsPRedutor; set => myIbsPRedutor = value; }
        #endregion
        #region EVENTOS
        #endregion
        #region METODOS
        #endregion
    }
}
