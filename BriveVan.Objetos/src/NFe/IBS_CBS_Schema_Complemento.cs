using System.Data;
using System.Runtime.CompilerServices;
using PL_010b = CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20;
using PL_010e = CALTARIX.NFe.Schemas.Std.PL_010e_v1_02;

namespace BriveVan.Objetos.NFe
{
    /// <summary>
    /// Totais de IBS e CBS da nota que a linha gIBS dos data sets PL_010b e PL_010e leva ao lado das
    /// suas colunas: IBS da UF e do município, CBS e monofásico. O clsNFe preenche ao montar o data set
    /// e lê ao escrever o XML.
    /// </summary>
    public class IBS_CBS_Schema_Complemento
    {
        public Totais IBSCBSTot { get; } = new Totais();

        public class Totais
        {
            public Grupo_IBS gIBS { get; } = new Grupo_IBS();
            public Grupo_CBS gCBS { get; } = new Grupo_CBS();
            public Grupo_Mono gMono { get; } = new Grupo_Mono();
        }

        public class Grupo_IBS
        {
            public Grupo_IBSUF gIBSUF { get; } = new Grupo_IBSUF();
            public Grupo_IBSMun gIBSMun { get; } = new Grupo_IBSMun();
        }

        public class Grupo_IBSUF
        {
            public string vDif { get; set; }
            public string vDevTrib { get; set; }
            public string vIBSUF { get; set; }
        }

        public class Grupo_IBSMun
        {
            public string vDif { get; set; }
            public string vDevTrib { get; set; }
            public string vIBSMun { get; set; }
        }

        public class Grupo_CBS
        {
            public string vDif { get; set; }
            public string vDevTrib { get; set; }
            public string vCBS { get; set; }
            public string vCredPres { get; set; }
            public string vCredPresCondSus { get; set; }
        }

        public class Grupo_Mono
        {
            public string vIBSMono { get; set; }
            public string vCBSMono { get; set; }
            public string vIBSMonoReten { get; set; }
            public string vCBSMonoReten { get; set; }
            public string vIBSMonoRet { get; set; }
            public string vCBSMonoRet { get; set; }
        }
    }

    /// <summary>
    /// O complemento de cada linha gIBS: criado na primeira leitura e guardado enquanto a linha existir.
    /// </summary>
    public static class IBS_CBS_Schema_Complemento_Linhas
    {
        private static readonly ConditionalWeakTable<DataRow, IBS_CBS_Schema_Complemento> myComplementos = new ConditionalWeakTable<DataRow, IBS_CBS_Schema_Complemento>();

        extension(PL_010b.NewDataSet.gIBSRow objLinha)
        {
            public IBS_CBS_Schema_Complemento IBS_CBS_Schema_Complemento => myComplementos.GetValue(objLinha, l => new IBS_CBS_Schema_Complemento());
        }

        extension(PL_010e.NewDataSet.gIBSRow objLinha)
        {
            public IBS_CBS_Schema_Complemento IBS_CBS_Schema_Complemento => myComplementos.GetValue(objLinha, l => new IBS_CBS_Schema_Complemento());
        }
    }
}
