/*
 * Stores a list's members as a text file under the site's App_Data, one address per line, named
 * after the list. A single static lock, shared by every instance and every list, serialises each
 * read and write, so an append or rewrite never interleaves with another operation in the process.
 * Reads parse each line into a MailAddress.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Web.Hosting;

namespace Soldato.MailToolkit {

    /// <summary>
    /// Keeps a list's members in the site's App_Data/{list name}.txt, one address a line.
    /// </summary>
    public class TextFileMailingListProvider : MailingListProvider {

        private static readonly object fileLock = new object();

        private string FileName {
            get { return HostingEnvironment.MapPath("~/App_Data/" + this.Name + ".txt"); }
        }

        public override IEnumerable<MailAddress> GetMembers() {
            lock (fileLock) {
                // A list with no file yet is empty; the first subscription creates the file.
                if (!File.Exists(this.FileName)) return new MailAddress[0];
                // ToList reads and parses inside the lock. A blank or malformed line makes the
                // MailAddress constructor throw.
                return File.ReadAllLines(this.FileName).Select(line => new MailAddress(line)).ToList();
            }
        }

        public override bool SubscribeForce(MailAddress address) {
            lock (fileLock) {
                // IsMember calls GetMembers, which takes fileLock again; Monitor locks are
                // reentrant, so the same thread does not block itself.
                if (this.IsMember(address)) return false;
                // App_Data may not exist yet; CreateDirectory does nothing when it already does.
                Directory.CreateDirectory(Path.GetDirectoryName(this.FileName));
                File.AppendAllLines(this.FileName, new[] { address.Address });
                return true;
            }
        }

        public override bool RemoveForce(MailAddress address) {
            lock (fileLock) {
                if (!this.IsMember(address)) return false;
                // Rewrites the whole file with every other member, dropping all lines that match
                // case-insensitively, not just the first.
                File.WriteAllLines(this.FileName, this.GetMembers()
                    .Where(m => !m.Address.Equals(address.Address, StringComparison.OrdinalIgnoreCase))
                    .Select(m => m.Address));
                return true;
            }
        }
    }
}
