using BriveVan.Objetos.Backup;
using System;

namespace BriveVan.Negocios.Backup.RUN_BACKUP.Destinos
{
    internal interface IDestino_Backup : IDisposable
    {
        clsBackup_Destino Destino { get; }
        string Descricao { get; }
        /// <summary>
        /// Must run before the other members, which use the session it opens.
        /// </summary>
        void Conectar();

        // Observações do destino para o log (por exemplo, conexão aceita sem conferir a
        // identidade da máquina, por falta de impressão digital na configuração).
        string Aviso_Conexao { get; }

        // Cria a pasta do destino na máquina dele se ela não estiver lá. Qualquer falha,
        // inclusive a de a pasta não ficar acessível depois de criada, levanta a exceção explicando.
        void Garantir_Pasta();

        // O caminho completo do arquivo dentro do destino, do jeito que o envio e a consulta
        // do tamanho usam; a raiz do destino aqui é a pasta de Caminho.
        string Caminho_Completo(string sArquivo);

        // Tamanho, em bytes, do arquivo no destino (para confirmar que o upload foi inteiro).
        // -1 quando o arquivo não existe.
        long Tamanho(string sCaminho_Completo);

        /// <summary>
        /// Throws if the file already exists or the remote size differs from the source after
        /// upload.
        /// </summary>
        void Enviar(string sOrigem, string sArquivo);
        /// <summary>
        /// May be empty when the destination has nothing extra to report about the upload.
        /// </summary>
        string Detalhe_Envio { get; }

        // Apaga o arquivo no destino (usado na retenção).
        void Apagar(string sCaminho_Completo);

        // Teste leve da configuração: escreve e apaga um arquivo temporário na pasta do destino.
        // Retorna string vazia quando o destino está acessível, ou uma mensagem de orientação
        // descrevendo o que falhou.
        string Testar_Gravacao();
    }
}
