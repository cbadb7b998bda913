using System;
using System.IO;

using BriveVan.Objetos.Backup;

namespace BriveVan.Negocios.Backup.RUN_BACKUP.Destinos
{
    /// <summary>
    /// Destino Pasta: backup copiado pra uma pasta do Windows, local em disco ou compartilhamento UNC.
    /// </summary>
    internal class clsDestino_Pasta : IDestino_Backup, IDisposable
    {
        /// <summary>
        /// A pasta é o Caminho do Destino.
        /// </summary>
        public clsBackup_Destino Destino { get; private set; }

        /// <summary>
        /// Pasta não tem detalhe de envio.
        /// </summary>
        public string Detalhe_Envio { get { return string.Empty; } }

        /// <summary>
        /// O próprio caminho da pasta.
        /// </summary>
        public string Descricao { get { return Destino.Caminho; } }

        public string Aviso_Conexao { get { return string.Empty; } }

        /// <summary>
        /// Nada a abrir aqui.
        /// </summary>
        public clsDestino_Pasta(clsBackup_Destino objDestino)
        {
            this.Destino = objDestino;
        }

        /// <summary>
        /// Pasta não precisa de Conectar, faz nada mas mantém a interface.
        /// </summary>
        public void Conectar() { }

        /// <summary>
        /// Cria a pasta antes de gravar, com a conta que roda o backup; a pasta já existir não é erro.
        /// </summary>
        /// <exception cref="IOException">Sem permissão de criar, com a conta da tarefa na mensagem.</exception>
        public void Garantir_Pasta()
        {
            try
            {
                // CreateDirectory creates missing parent folders and does not fail when the folder
                // already exists, so only real failures such as permissions reach the catch.
                Directory.CreateDirectory(this.Destino.Caminho);
            }
            catch (Exception e)
            {

                // The account name is included because UNC shares and local folders grant access
                // per account, and the task may not run as the interactive user.
                throw new IOException("não foi possível criar a pasta com a conta " + clsRUN_BACKUP.Conta_Tarefa() + " (" + e.Message + ")", e);
            }
        }
        /// <summary>
        /// Pasta + nome do arquivo.
        /// </summary>
        public string Caminho_Completo(string sArquivo)
        {
            return Path.Combine(this.Destino.Caminho, sArquivo);
        }

        /// <summary>
        /// Tamanho do arquivo na pasta.
        /// </summary>
        /// <returns>tamanho em bytes, ou -1 se o arquivo não existe.</returns>
        public long Tamanho(string sCaminho_Completo)
        {
            FileInfo oArquivo = new FileInfo(sCaminho_Completo);

            // Returns -1 when the file is missing, so 0 stays a valid size for an empty file.
            return oArquivo.Exists ? oArquivo.Length : -1;
        }

        /// <summary>
        /// Confere espaço e nome, copia sem sobrescrever e compara o tamanho da cópia com o original.
        /// </summary>
        public void Enviar(string sOrigem, string sArquivo)
        {

            string sDestino = Caminho_Completo(sArquivo);

            long lTamanhoOrigem = new FileInfo(sOrigem).Length;

            // A negative value from Espaco_Livre skips this check and lets the copy try anyway.
            long lLivre = clsRUN_BACKUP.Espaco_Livre(this.Destino.Caminho);

            if (lLivre >= 0 && lLivre < lTamanhoOrigem)
            {
                throw new IOException("espaço insuficiente no destino: livre " + clsRUN_BACKUP.Tamanho_Legivel(lLivre) + ", o arquivo tem " + clsRUN_BACKUP.Tamanho_Legivel(lTamanhoOrigem));
            }

            if (File.Exists(sDestino))
            {
                throw new IOException("já existe " + sDestino + "; o serviço não sobrescreve backup");
            }

            try
            {
                // false makes File.Copy throw if the target appeared after the Exists check above,
                // so a backup is never overwritten.
                File.Copy(sOrigem, sDestino, false);
            }
            catch
            {
                // cópia pela metade é apagada, senão ficaria no destino como se fosse backup
                try
                {
                    FileInfo oComDefeito = new FileInfo(sDestino);

                    // A file whose size already matches is kept, because the failure happened
                    // after the data was written.
                    if (oComDefeito.Exists && oComDefeito.Length != lTamanhoOrigem) oComDefeito.Delete();
                }
                catch { }

                // throw; rethrows the original exception with its stack trace intact.
                throw;
            }

            // o tamanho da cópia no próprio destino, e não o que o serviço acha que copiou
            long lTamanhoCopia = new FileInfo(sDestino).Length;

            if (lTamanhoCopia != lTamanhoOrigem)
            {
                throw new IOException("a cópia ficou com " + clsRUN_BACKUP.Tamanho_Legivel(lTamanhoCopia) + " e o original tem " + clsRUN_BACKUP.Tamanho_Legivel(lTamanhoOrigem));
            }
        }

        /// <summary>
        /// Apaga o arquivo da pasta.
        /// </summary>
        public void Apagar(string sCaminho_Completo)
        {
            // File.Delete does not throw for a missing file, so retention deleting an already-gone
            // copy does not fail here.
            File.Delete(sCaminho_Completo);
        }

        /// <summary>
        /// Grava e apaga um arquivo de prova na pasta pra provar gravação e remoção.
        /// </summary>
        public string Testar_Gravacao()
        {
            return clsRUN_BACKUP.Testar_Gravacao_Pasta(this.Destino.Caminho);
        }

        /// <summary>
        /// Nada se abre no Conectar, logo nada a fechar.
        /// </summary>
        public void Dispose() { }
    }
}
