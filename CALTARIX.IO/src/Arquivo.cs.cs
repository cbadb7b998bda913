namespace CALTARIX.IO
{
    public static class Arquivo
    {
        public enum eParte
        {
            Unidade,
            Caminho_Sem_Unidade,
            Caminho_Com_Unidade,
            Arquivo,
            // Names the callers give these values (035: the folder and the file handed to Repositorio.Download_Arquivo).
            CaminhoCompleto = Caminho_Com_Unidade, Parte2_Pasta_ID = Caminho_Com_Unidade, ArquivoEExtensao = Arquivo, Parte3_Arquivo_Nome_Com_Extensao = Arquivo
        }

        public static string Pegar_Parte(string sArquivo_Com_Caminho_Completo, eParte Parte)
        {
            // Splits on backslash only; a path without a backslash yields the whole string as the
            // file name and empty folder parts.
            string[] Vetor_Arquivo = sArquivo_Com_Caminho_Completo.Split('\\');
            string Arquivo         = Vetor_Arquivo[Vetor_Arquivo.Length - 1];
            string Caminho_Com_Unid = sArquivo_Com_Caminho_Completo.Substring(0, sArquivo_Com_Caminho_Completo.Length - Arquivo.Length);
            // Pegar_Unidade returns empty for an invalid format, so Unidade can be empty here.
            string Unidade         = Diretorio.Pegar_Unidade(Caminho_Com_Unid, Diretorio.ePegar_Unidade_Formato.Completa);
            // The unit is the leading part of the path; without one the path stays whole.
            string Caminho         = Caminho_Com_Unid.Substring(Unidade.Length);

            if      (Parte == eParte.Unidade)             return Unidade;
            else if (Parte == eParte.Caminho_Sem_Unidade) return Caminho;
            else if (Parte == eParte.Caminho_Com_Unidade) return Caminho_Com_Unid;
            else if (Parte == eParte.Arquivo)             return Arquivo;
            else                                          return string.Empty;
        }
    }
}
