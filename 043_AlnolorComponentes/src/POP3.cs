/*
 * Implements a POP3 mail client over implicit TLS by extending TcpClient. Connect opens the
 * socket, wraps it once in an SslStream, reads the greeting and logs in with USER and PASS. Every
 * command then goes through SendData, and its reply line comes back through ReceiveData and is
 * checked for a leading "+OK". List and Retrieve keep reading further lines until the lone "."
 * terminator. Connect must run before any other call, because SendData and ReceiveData both use
 * the stream that it creates.
 */
using System;
using System.Net.Security;
using System.Collections;
using System.Net.Sockets;
using System.Text;

namespace Alnolor.Componentes

{
    public class Pop3 : TcpClient
    {
        /// <summary>
        /// The single TLS stream shared by SendData and ReceiveData; it stays null until Connect,
        /// and a later Connect reuses it instead of wrapping the socket again.
        /// </summary>
        private SslStream mySslStream = null;

        //constructor
        public Pop3()
        {
        }

        //conects and logs into the server
        public void Connect(string server, string username, string password)
        {
            this.Connect(server, username, password, 995);
        }

        //as above, but with option of choosing the port
        public void Connect(string server, string username, string password, int porta)
        {
            String Command;
            String retval;

            base.Connect(server, porta);
            if (mySslStream == null)
            {
                // The stream is wrapped in TLS before the greeting is read, so the server must
                // speak TLS from the first byte; the three-argument overload therefore uses the
                // implicit-TLS port 995.
                mySslStream = new SslStream(base.GetStream());
                mySslStream.AuthenticateAsClient(server);
            }

            retval = ReceiveData();
            // A reply shorter than three characters, such as the empty string ReceiveData returns
            // when the stream ends, makes Substring throw ArgumentOutOfRangeException instead of
            // POP3Exception.
            if (retval.Substring(0, 3) != "+OK")
            {
                throw new POP3Exception(retval);
            }

            Command = "USER " + username + "\r\n";
            SendData(Command);

            retval = ReceiveData();
            if (retval.Substring(0, 3) != "+OK")
            {
                throw new POP3Exception(retval);
            }

            Command = "PASS " + password + "\r\n";
            SendData(Command);

            retval = ReceiveData();
            if (retval.Substring(0, 3) != "+OK")
            {
                throw new POP3Exception(retval);
            }
        }

        //closes the connection
        public void Disconnect()
        {
            String Command;
            String retval;

            Command = "QUIT\r\n";
            SendData(Command);

            retval = ReceiveData();
            if (retval.Substring(0, 3) != "+OK")
            {
            	throw new POP3Exception(retval);
            }
        }

        //returns an arraylist of POP3Messages with each POP3 message's 
        //number and size populated. 
        public ArrayList List()
        {
            String Command;
            String retval;
            ArrayList returnArray = new ArrayList();
            POP3Message tempMessage;

            Command = "LIST\r\n";
            SendData(Command);

            retval = ReceiveData();
            if (retval.Substring(0, 3) != "+OK")
            {
            	throw new POP3Exception(retval);
            }

            // Reads one scan-listing line per pass until the line is exactly ".\r\n"; the line
            // ending stays on every line.
            while (true)
            {
                retval = ReceiveData();
                if (retval == ".\r\n")
                {
                    break;
                }
                tempMessage = new POP3Message();
                string[] splitvals = new string[]{" "};
                // For example, "2 1530\r\n" splits into "2" and "1530\r\n"; int.Parse accepts the
                // trailing CR and LF as whitespace, so this gives number 2 and bytes 1530.
                splitvals = retval.Split(' ');
                tempMessage.number = int.Parse(splitvals[0]);
                tempMessage.bytes = int.Parse(splitvals[1]);
                tempMessage.retrieved = false;
                returnArray.Add(tempMessage);
            }

            return returnArray;
        }

        //retrieves the actual email and headers of the supplied POP3Message
        public POP3Message Retrieve(POP3Message rhs)
        {
            String Command;
            String retval;
            POP3Message returnMessage = new POP3Message();

            // Builds a new message object, so the POP3Message passed in is never marked as
            // retrieved.
            returnMessage.bytes = rhs.bytes;
            returnMessage.number = rhs.number;
            Command = "RETR " + rhs.number.ToString() + "\r\n";
            SendData(Command);

            retval = ReceiveData();
            if (retval.Substring(0, 3) != "+OK")
            {
            	throw new POP3Exception(retval);
            }

            returnMessage.retrieved = true;

            while (true)
            {
                retval = ReceiveData();
                // An empty line here means the stream ended before the terminator, because
                // ReceiveData returns "" only when it reads no byte at all.
                if (retval.Length == 0)
                {
                    throw new POP3Exception(retval);
                }
                if (retval == ".\r\n")
                {
                    break;
                }
                // Each line is appended together with its CRLF, so message keeps the server's line
                // breaks; it starts out null and grows by string concatenation.
                returnMessage.message += retval;
            }
            return returnMessage;

        }

        //markes a message for deletion, it is only deleted on sucessfull 
        //termination of the connection.
        public void Delete(POP3Message rhs)
        {
            String Command;
            String retval;

            Command = "DELE " + rhs.number.ToString() + "\r\n";
            SendData(Command);

            retval = ReceiveData();
            if (retval.Substring(0, 3) != "+OK")
            {
            	throw new POP3Exception(retval);
            }
        }

        private void SendData(string command)
        {
            Byte[] outputBuffer;
            ASCIIEncoding encoding = new ASCIIEncoding();

            outputBuffer = new Byte[StaticSettings.MAX_BUFFER_COMMUNICATION_SIZE];
            outputBuffer = encoding.GetBytes(command);
            // ASCIIEncoding turns any non-ASCII character in the command, including in the
            // username or password, into '?'.
            mySslStream.Write(outputBuffer, 0, outputBuffer.Length);
        }

        /// <summary>
        /// Reads one byte at a time so that it never consumes bytes past the end of the current
        /// line, and returns that line including its LF.
        /// </summary>
        private String ReceiveData()
        {
            ASCIIEncoding encoding = new ASCIIEncoding();

            Byte[] outputBuffer;
            Byte[] inputBuffer;
            Int32 retVal;


            outputBuffer = new Byte[StaticSettings.MAX_BUFFER_COMMUNICATION_SIZE];
            retVal = 0;

            do
            {
                // Caps a line at MAX_BUFFER_COMMUNICATION_SIZE bytes; the rest of a longer line
                // comes back on the next call as if it were a separate line.
                if (retVal >= outputBuffer.Length)
                {
                    break;
                }
                inputBuffer = new Byte[2];
                // Read returning anything other than 1 means the stream ended, so the bytes
                // gathered so far are returned without a LF.
                if (mySslStream.Read(inputBuffer, 0, 1) != 1)
                {
                    break;
                }
                outputBuffer[retVal] = inputBuffer[0];
                retVal = retVal + 1;
            }
            while (inputBuffer[0] != Convert.ToByte(10));

            return encoding.GetString(outputBuffer, 0, retVal);
        }
    }
}
