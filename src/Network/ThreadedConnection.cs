/*
 * Runs one client TCP connection wrapped in TLS, with a receive loop (runReceiveThread) and a send
 * loop (runSendThread) that each keep going until _alive is cleared. The receive loop walks a
 * state machine: Connect opens the socket and builds an SslStream that accepts the server by
 * public key, Handshake authenticates with TLS 1.2, and Connected repeatedly drains framed records
 * from DoubleMemoryStream into buffer and parses them. Callers queue outgoing bytes with sendData
 * into sendBuffer under _sendBufferLock. The send loop swaps sendBuffer for its twin and writes
 * the swapped-out bytes to the ssl stream, putting any unsent tail back. Fields such as state,
 * _alive and timeSinceLastAlive are read and written by both loops and by callers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace Network {

    public class ThreadedConnection {

        /// <summary>
        /// Shared by every instance: incremented on each failed connect or handshake and reset to 0
        /// by a successful handshake.
        /// </summary>
        static int handshakeFailures = 0;
        static int idCounter = 0;
        /// <summary>
        /// Each new instance takes the current counter value and advances it, so the first instance
        /// gets 0, the next 1, and so on.
        /// </summary>
        public int id = idCounter++;

        Thread receiveThread;
        public Thread sendThread;
        /// <summary>
        /// Wakes the send loop early: the loop waits on it for at most 1000 ms when nothing is
        /// queued, and close() sets it.
        /// </summary>
        ManualResetEvent sendThreadReset = new ManualResetEvent(false);

        bool encrypted;
        IPAddress ip;
        int port;
        Socket socket;
        SslStream ssl;
        bool keepalive;
        /// <summary>
        /// Cleared by close() and stop(); both loops test it on every pass and end once it is
        /// false.
        /// </summary>
        bool _alive = true;
        NetworkClient.State state;
        public DoubleMemoryStream doubleStream;
        Stopwatch timer;

        public long lastPing = 0;
        public bool wantToZombify = false;
        public string ipString;
        public float timeSinceLastPingAttempt;
        public float timeSinceLastAlive;
        public int simulateDelayMillis = 0;
        public int startConnectDelayMillis = 0;

        public long ticksStart;
 

        /// <summary>
        /// Reports only whether state is Connected; it does not look at _alive, so a closed
        /// connection counts as alive until the receive loop sets Disconnected.
        /// </summary>
        public bool alive() {
            return state == NetworkClient.State.Connected;
        }

        /// <summary>
        /// Besides clearing _alive, signals the event when the send thread is blocked, so a pending
        /// WaitOne returns at once instead of running out its 1000 ms timeout.
        /// </summary>
        public void close() {
            _alive = false;
            if (sendThread != null && sendThread.ThreadState == System.Threading.ThreadState.WaitSleepJoin) {
                sendThreadReset.Set();
            }
        }

        /// <summary>
        /// Only clears the flag; each loop stops at its next check without being woken.
        /// </summary>
        public void stop() {
            _alive = false;
        }

        /// <summary>
        /// 10 * 1024 * 1024 = 10,485,760 bytes, the span of tempBuffer cleared by readPackets.
        /// </summary>
        public const int maxBufferLen = 10 * 1024 * 1024;
        /// <summary>
        /// 30 * 1000 = 30,000 milliseconds.
        /// </summary>
        public const int connectTimeout = 30 * 1000;

        public IPAddress getIp() {
            return ip;
        }

        public int getPort() {
            return port;
        }

        public NetworkClient.State getState() {
            return state;
        }


        // =================== connection management ==================



        ByteArray sendBuffer;
        /// <summary>
        /// The two buffers that sendBuffer alternates between, one being filled by sendData while
        /// the other is written out by the send loop.
        /// </summary>
        ByteArray sendBuffer1;
        ByteArray sendBuffer2;


        object _writeLock = new object();
        /// <summary>
        /// Copies the bytes into sendBuffer, so the caller may reuse source after return. Returns
        /// false and queues nothing unless the connection is alive and Connected. It blocks while
        /// the send loop holds _sendBufferLock during a write.
        /// </summary>
        public bool sendData(byte[] source, int offset, int len) {
            lock(_sendBufferLock) {
                if (_alive && state == NetworkClient.State.Connected) {
                    writeDataToSendBuffer(source, offset, len);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// ThreadAbort, ThreadInterrupted and IO exceptions end the send thread quietly; any other
        /// exception is logged first. The end message is logged in every case.
        /// </summary>
        void runSendThread() {
            try {
                sendThread_doWork();
            }
            catch (ThreadAbortException e) { }
            catch (ThreadInterruptedException e) { }
            catch (System.IO.IOException e) { }
            catch (Exception e) {
                Debug.Log("[Send Thread] Exception: "+e);
            }

            Debug.Log("=> Send Thread end. " + Thread.CurrentThread.ManagedThreadId);
        }

        object _socketLock = new object();
        /// <summary>
        /// Serializes writes to the ssl stream and the bookkeeping on the buffers being written.
        /// </summary>
        object _sslLock = new object();

        /// <summary>
        /// Receive accumulation array passed by ref to readPackets together with bufferCapacity and
        /// bufferCount; tempBuffer holds the bytes of an incomplete trailing packet between calls.
        /// </summary>
        byte[] buffer;
        int bufferCapacity;
        int bufferCount;
        byte[] tempBuffer;

        /// <summary>
        /// One pass: wait for queued data, skip while not Connected, swap and send sendBuffer, then
        /// send doubleStream.writeBytes, then sleep sleepAfterSend ms.
        /// </summary>
        void sendThread_doWork() {
            while (_alive) {
                
                // With nothing queued in either buffer, waits up to one second for a signal, then
                // resets the event so the next wait blocks again.
                if (!((doubleStream.writeBytes.count > 0 || sendBuffer.count > 0))) {
                    sendThreadReset.WaitOne(1000);
                    sendThreadReset.Reset();

                }

                // Until the connection reaches Connected, polls the state every 50 ms without
                // touching the buffers.
                if (state != NetworkClient.State.Connected) {
                    Thread.Sleep(50);
                    continue;
                }

                // _sendBufferLock is held for the whole swap and write, so sendData cannot append
                // to the buffer being sent.
                lock(_sendBufferLock) {
                    // swap sendBuffer with sendBuffer1/sendBuffer2
                    var otherBuffer = swapSendBuffer();

                    lock (_sslLock) {
                        if (_alive && state == NetworkClient.State.Connected) {
                            // write sendBuffer (outgoing network messages) to ssl stream(!!)

                            try {
                                if (otherBuffer.count > 0) {
                                    // A -1 return (not authenticated or not Connected) is clamped
                                    // to 0 and handled like nothing sent.
                                    int sent = Math.Max(0, sendThread_sendData(otherBuffer));
                                    // sendThread_sendData returns either the whole count or 0, so
                                    // this branch runs when nothing was written. For example,
                                    // count 3000 and sent 0 leaves position and count unchanged,
                                    // and the bytes are requeued below.
                                    if (sent < otherBuffer.count) {
                                        otherBuffer.position += sent;
                                        otherBuffer.count -= sent;
                                    }
                                    else {
                                        Debug.Assert(sent == otherBuffer.count);
                                        otherBuffer.count = 0;
                                    }
                                }

                            
                                // The stream's writeBytes buffer is written after otherBuffer,
                                // with the same position and count bookkeeping.
                                if (doubleStream.writeBytes.count > 0) {
                                    int sent = Math.Max(0, sendThread_sendData(doubleStream.writeBytes));
                                    if (sent < doubleStream.writeBytes.count) {
                                        // The lock on _sslLock is already held by this thread, and
                                        // Monitor locks are reentrant, so this does not block.
                                        lock (_sslLock) {
                                            doubleStream.writeBytes.position += sent;
                                            doubleStream.writeBytes.count -= sent;
                                        }
                                        
                                    }
                                    else {
                                        Debug.Assert(sent == doubleStream.writeBytes.count);
                                        doubleStream.writeBytes.count = 0;
                                        
                                    }
                                }
                            

                            }
                            catch (Exception e) {
                                Debug.LogError("recv packets error: " + e.Message + " " + e.StackTrace + " socket:" + socket.Connected + " ssl:" + ssl.IsAuthenticated);
                                // The rethrown exception leaves the loop and is caught in
                                // runSendThread, which ends the send thread.
                                throw e;
                            }
                        }
                    }
                
                    // now otherBuffer was either fully sent, or sent partially and some unsent bytes remain in it
                    if (otherBuffer.count > 0) {
                        // some bytes remain, it means the sending stopped
                        // append otherBuffer to sendBuffer so the extra bytes are not lost
                        writeDataToSendBuffer(otherBuffer.bytes, otherBuffer.position, otherBuffer.count);
                    }

                    // Empties otherBuffer before the lock is released; swapSendBuffer asserts that
                    // the buffer it switches to has count 0.
                    otherBuffer.position = otherBuffer.count = 0;



                }

                // Pauses after every pass, including passes where nothing was sent.
                Thread.Sleep(sleepAfterSend);
            }
        }

        /// <summary>
        /// Returns -1 when the stream is not authenticated or the state is not Connected, and 0
        /// when the socket is not writable within the poll timeout. Otherwise it writes every byte
        /// in chunks of at most 1024 and returns the total, for example 2500 bytes written as 1024,
        /// 1024 and 452.
        /// </summary>
        int sendThread_sendData(ByteArray arr) {
            
            // Passed through pollTimeoutValueMillis because Socket.Poll takes microseconds: 100 ms
            // becomes 100,000.
            const int minPollTimeoutMillis = 100;

            try {
                if (!ssl.IsAuthenticated ||  state != NetworkClient.State.Connected) {
                    Debug.Log(ssl.IsAuthenticated +" "+state);
                    return -1;
                }

                if (socket.Poll(pollTimeoutValueMillis(minPollTimeoutMillis), SelectMode.SelectWrite)) {
                    int written = 0;
                    while (written < arr.count) {
                        ssl.Write(arr.bytes, arr.position+written, arr.count-written > 1024 ? 1024 : arr.count - written);
                        written += arr.count - written > 1024 ? 1024 : arr.count - written;
                    }

                    return written;
                }
                else {
                    return 0;
                }
            }
            catch (Exception exc) {
                // Only an IOException with an inner exception logs the auth and state values;
                // every exception is rethrown to the send loop.
                if (exc.GetType() == typeof(IOException) && exc.InnerException != null) {
                    Debug.Log(ssl.IsAuthenticated + " " + state);
                }

                throw exc;
            }
        }

        /// <summary>
        /// The Connect step runs only if the loop starts in Connect, and the handshake runs only if
        /// that step leaves the state at Handshake. After that it reads while Connected; in any
        /// other state the loop just checks again until _alive is cleared.
        /// </summary>
        void runReceiveThread() {

            switch (state) {
                case NetworkClient.State.Connect: runReceiveThread_connect(); break;
                
                default: break;
            }

            if (state == NetworkClient.State.Handshake)  runReceiveThread_handshake();

            while (_alive) {
                switch (state) {
                    case NetworkClient.State.Connected:
                        if (encrypted) runReceiveThread_encrypted();
                        else Debug.LogWarning("Connection not encrypted??");
                        break;
                    default: break;
                }
            }
            
            // Once _alive is false, tears down the socket, ssl stream and buffers and marks the
            // connection Disconnected.
            _closeSocket();
            state = NetworkClient.State.Disconnected;
            Debug.Log("=> Receive Thread end.");
        }

        /// <summary>
        /// Disconnects, shuts down and closes the socket and ssl stream, ignoring any exception
        /// from that part, then releases all three send buffers and closes doubleStream. A second
        /// call finds socket, the buffers and doubleStream null and skips them.
        /// </summary>
        void _closeSocket() {
            try {
                if (socket != null) {

                    if (socket.Connected) {
                        socket.Disconnect(false);
                    }

                    try {
                        socket.Shutdown(SocketShutdown.Both);
                    }
                    catch {
                        Debug.Log("Socket shutdown erroor");
                    }

                    socket.Close();
                    ssl.Close();
                    socket = null;
                }
                state = NetworkClient.State.Disconnected;
            }
            catch (Exception e) { }

            List<ByteArray> buffers = new List<ByteArray>();
            buffers.Add(sendBuffer);
            buffers.Add(sendBuffer1);
            buffers.Add(sendBuffer2);
            foreach (ByteArray arr in buffers) {
                if (arr != null) ByteArray.releaseData(arr);
            }
            sendBuffer = null;
            sendBuffer1 = null;
            sendBuffer2 = null;
            if (doubleStream != null) {
                doubleStream.Close();
            }


            doubleStream = null;
            

            Debug.Log("Closed by client");
        }

        void runReceiveThread_connect() {

            Debug.Log("Connect");
            // A leftover socket that is still connected aborts the attempt; a disconnected one is
            // torn down first.
            if (socket != null) {
                if (socket.Connected) {
                    Debug.LogError("Should not be called if socket is still connected");
                    return;
                }
                else {
                    Debug.Log("Stale Socket closed");
                    this._closeSocket();

                }


            }

            try {

                    var ipEndPoint = new IPEndPoint(ip, port);
                    // This local socket shadows the field; the field is assigned only after the
                    // connect succeeds.
                    var socket = new Socket(ipEndPoint.Address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);

                    if (ip.AddressFamily == AddressFamily.InterNetworkV6) {
                        // Clearing IPv6Only makes an IPv6 socket dual-mode.
                        socket.SetSocketOption(SocketOptionLevel.IPv6, SocketOptionName.IPv6Only, 0);
                    }

                    // Disable Nagle's algorithm so data is sent immediately
                    socket.NoDelay = true;

                    // Set SendTimeout > 0 because Socket.Poll might sometimes not return
                    // even after calling Socket.Shutdown, so sending would block indefinitely
                    // and we won't reconnect.
                    socket.SendTimeout = 2000;

                    // Keep the operating system's TCP buffers small, so that sending
                    // doesn't block on large amounts of data buffered for a slow connection.
                    socket.SendBufferSize = 4096;
                    socket.ReceiveBufferSize = 4096;

                    timer = new Stopwatch();
                    timer.Start();
                    state = NetworkClient.State.WaitConnect;

                    // Waits at most 10 seconds for the asynchronous connect to finish.
                    var result = socket.BeginConnect(ip, port, null, null);

                    bool success = result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(10));
                    if (success) {
                        try {
                            // EndConnect raises any error from the connect. On failure the state
                            // goes back to TryConnect, the failure counter rises, and the ping
                            // attempt timer restarts.
                            socket.EndConnect(result);
                        }
                        catch (Exception e) {
                            Debug.LogError("Error in EndConnect " + e);
                            
                            state = Network.NetworkClient.State.TryConnect;
                            handshakeFailures++;
                            timeSinceLastPingAttempt = 0;
                            _closeSocket();
                            return;
                        }


                    }
                    else {
                        
                        state = Network.NetworkClient.State.TryConnect;

                        handshakeFailures++;
                        timeSinceLastPingAttempt = 0;

                        // After a timeout, sleeps 5 s before closing, which delays this thread's
                        // return by that long.
                        Debug.LogError("Cannot connect " + ipString); Thread.Sleep(5000);
                        _closeSocket();
                        return;
                    }


                    this.socket = socket;

                    
                    timeSinceLastAlive = 0;

                    // Passing false for leaveInnerStreamOpen means closing ssl also closes the
                    // NetworkStream. The callback accepts the server only when its public key
                    // string equals Config.PUB_KEY; policy errors are logged only when the keys
                    // differ.
                    ssl = new SslStream(new NetworkStream(socket), false, (sender, cert, chain, errors) => {

                        if (cert.GetPublicKeyString() != Config.PUB_KEY) {
                            if (errors != SslPolicyErrors.None) {
                                Debug.LogError("SSL error: " + errors);
                            }
                            Debug.LogError("Public Key Mismatch: abort connection");
                            Debug.LogError(cert.GetPublicKeyString());

                            return false;
                        }

                        return true;
                    });


                    // TryConnect is replaced straight away by Handshake, which runReceiveThread
                    // checks next.
                    state = NetworkClient.State.TryConnect;

                    state = NetworkClient.State.Handshake;
            }
            catch (InvalidOperationException ex) {
                Debug.LogError("Invalid operation exception in runReceiveThread_connect:" + ex.Message + "  " + ex.StackTrace);
                state = NetworkClient.State.Error;
                _closeSocket();
                socket = null;
            }
            catch (SocketException ex) {

                if (ex.SocketErrorCode == SocketError.AddressNotAvailable) {
                    Debug.Log("AddressNotAvailable " + ex.Message);

                }
                Debug.LogError("Socket exception in runReceiveThread_connect:" + ex.Message + "  " + ex.StackTrace);
                state = NetworkClient.State.Error;
                socket = null;
                if (ssl != null) {
                    Debug.LogError("Socket error : " + ssl.IsAuthenticated);
                }

                _closeSocket();
            }
            catch (Exception e) {

                socket = null;
                Debug.LogError("Exception in runReceiveThread_connect:" + e.Message + "  " + e.StackTrace);

                if (e.InnerException != null) {
                    Debug.LogError(e.InnerException.Message);
                    Debug.LogError(e.InnerException.StackTrace);
                }

                state = NetworkClient.State.Error;
                _closeSocket();
                
            }


        }

        /// <summary>
        /// Authenticates with ipString as the target host, no client certificates, TLS 1.2 only and
        /// no revocation check. Success resets the failure counter, sets the ping attempt time to
        /// infinity and enters Connected with encryption on. Any exception sets Error, increments
        /// the counter and zeroes the ping attempt time.
        /// </summary>
        void runReceiveThread_handshake() {

            try {

                ssl.AuthenticateAsClient(ipString, null, System.Security.Authentication.SslProtocols.Tls12, false);

                handshakeFailures = 0;
                timeSinceLastPingAttempt = float.PositiveInfinity;
                state = NetworkClient.State.Connected;
                encrypted = true;
                UnityEngine.Debug.Log("Secure SSL connection established");

                return;
            }
            catch (IOException exc) {
                state = NetworkClient.State.Error;
            }
            catch (Exception exc) {
                state = NetworkClient.State.Error;
                UnityEngine.Debug.Log("error during AES connection init: " + exc.Message + "    " + exc.GetType());
            }

            Debug.Log(this._alive);


            handshakeFailures++;
            timeSinceLastPingAttempt = 0;
        }
        
        /// <summary>
        /// Converts milliseconds to the microseconds Socket.Poll expects: 100 gives 100,000.
        /// </summary>
        public static int pollTimeoutValueMillis(int millis) {
            return (int)((double)millis * 1000.0);
        }

        /// <summary>
        /// Creates both twin buffers with 1 MiB and 2 MiB as the createBuffer arguments.
        /// </summary>
        void initSendBuffers() {
            const int sendBufferCapacity = 2 * 1024 * 1024; //10+ mb is reserved for these buffers with receiving buffers so its limited

            sendBuffer1 = ByteArray.createBuffer(1024*1024, sendBufferCapacity);
            sendBuffer2 = ByteArray.createBuffer(1024 * 1024, sendBufferCapacity);
        }



        /// <summary>
        /// Milliseconds the send loop sleeps after each pass.
        /// </summary>
        public int sleepAfterSend;

        //lock sendBuffer before calling
        ByteArray swapSendBuffer() {
            // The caller must hold _sendBufferLock. It returns the current buffer and points
            // sendBuffer at the other twin; when the current one is neither twin, sendBuffer1 is
            // chosen.
            var b = sendBuffer;
            sendBuffer = b == sendBuffer1 ? sendBuffer2 : sendBuffer1;
            Debug.Assert(sendBuffer.count == 0);
            return b;
        }

        
        object _sendBufferLock = new object();

        /// <summary>
        /// Appends length bytes at position + count and raises count by length, growing the array
        /// first when count + length exceeds its length. For example, count 1000 and length 500
        /// copy to position + 1000 and leave count at 1500.
        /// </summary>
        void writeDataToSendBuffer(byte[] array, int offset, int length) {

            int neededCapacity = sendBuffer.count + length;
         
            if (neededCapacity > sendBuffer.bytes.Length) {
                sendBuffer.growTo(neededCapacity);
            }
            Buffer.BlockCopy(array, offset, sendBuffer.bytes, sendBuffer.position + sendBuffer.count, length);
            
            sendBuffer.count = neededCapacity;
        }

        /// <summary>
        /// Any exception, including the keepalive timeout, calls close(), which clears _alive and
        /// ends the receive loop.
        /// </summary>
        void runReceiveThread_encrypted() {
            try {
                readPackets(this, ref bufferCount, ref buffer, ref bufferCapacity);

                if (keepalive) {
                    // When keepalive is on, more than 5 seconds without a complete record counts
                    // as a remote close.
                    if ((this.timeSinceLastAlive) > 5)

                        throw new IOException("Socket closed remotely. No ping signal on socket for 5s " + this.lastPing + " " + DateTime.UtcNow);
                }
            }
            catch (Exception exc) {
                Debug.LogError("exception in recv thread: " + exc.Message + "   " + exc.StackTrace);
                close();
            }
        }

        /// <summary>
        /// Sets Connected before reading only if an interface reports the network available;
        /// otherwise sets Error. Exceptions close the connection.
        /// </summary>
        void readData() {
            try {
                if (IsNetworkAvailable()) {

                        state = NetworkClient.State.Connected;

                        readPackets(this, ref bufferCount, ref buffer, ref bufferCapacity);


                } else {
                    state = NetworkClient.State.Error;
                    Debug.LogWarning("No network available");
                }



            }
            catch (Exception exc) {
                close();
            }
        }
        
        /// <summary>
        /// While a full record is waiting and keepalive is on, resets timeSinceLastAlive and stops;
        /// the returned count stays 0 on every path.
        /// </summary>
        int peekPacketsLengths() {
            

            int newBufferCount = 0;
            while (doubleStream.IsFullRecordAvailable()) {
                if (keepalive) {

                    this.timeSinceLastAlive = 0;
                    
                    break;
                }


            }
            return newBufferCount;
        }
        /// <summary>
        /// First copies each complete record's payload from the stream into buffer, then parses
        /// buffer as packets made of a type byte, a two-byte length, a checksum byte, a data type
        /// byte and the rest of the data.
        /// </summary>
        public static void readPackets(ThreadedConnection me, ref int bufferCount, ref byte[] buffer, ref int bufferCapacity) {

            while (me.doubleStream.IsFullRecordAvailable()) {

                // Every complete record counts as a sign of life for the keepalive check.
                me.timeSinceLastAlive = 0;

                int length = me.doubleStream.ReadByte();
                int length2 = me.doubleStream.ReadByte();
                

                // The first byte is the low byte: 0x10 then 0x02 gives 16 + 512 = 528.
                length += (length2 << 8);

                // Doubles the array until the record fits while leaving ByteReader.sizeof_int
                // bytes spare.
                while (length + bufferCount > bufferCapacity - ByteReader.sizeof_int) {

                    Array.Resize(ref buffer, buffer.Length * 2);
                    bufferCapacity = buffer.Length;
                }



                me.doubleStream.Read(buffer, bufferCount, length);
                bufferCount += length;


            }

                if (bufferCount > 0) {
                ByteReader byteReader = ByteReader.Obtain(buffer, 0, bufferCount, false);

                // Zeroed before parsing, so only the incomplete-tail branch carries bytes into the
                // next call.
                bufferCount = 0;


                try {

                    // Three bytes are the minimum header: one type byte plus the two-byte length.
                    while (byteReader.ReadableBytes >= 3) {

                        byteReader.mark();
                        int type = byteReader.ReadUByte();
                        int dataLen = byteReader.ReadUShort();

                        if (byteReader.ReadableBytes >= dataLen) {

                            int offset = byteReader.position;
                            // crc8 runs over dataLen bytes from the current position and is
                            // compared with the byte read next at that same position.
                            int checksumCalculated = ByteReader.crc8(byteReader.source.sourceArray, offset, dataLen);

                            int checksumExpected = byteReader.ReadUByte();

                            if (checksumCalculated == checksumExpected) {

                                int dataType = byteReader.ReadUByte();

                                Debug.LogError("Unknown packet type " + type);

                                // The checksum and data type bytes are already consumed, so
                                // skipping dataLen - 2 moves past the whole packet.
                                byteReader.source.Skip(dataLen - 2);
                            }
                            else {
                                Debug.LogError("Packet corruption detected.");
                                // On a bad checksum, parsing stops; bufferCount is already 0, so
                                // the remaining bytes are dropped.
                                byteReader.reset();
                                break;
                            }


                        }
                        else {
                            byteReader.reset();

                            // buffer remaining data to the temporary buffer/array
                            Array.Copy(buffer, byteReader.position, me.tempBuffer, 0, byteReader.ReadableBytes);
                            //... and swap buffer with tempBuffer, so next Read operation will be in the empty tempBuffer,
                            // containing remaining byteReader.ReadableBytes
                            me.tempBuffer = Utils.Swap(ref buffer, ref me.tempBuffer, out _);
                            bufferCount = byteReader.ReadableBytes;
                            break;
                        }

                    }

                    //if I had to buffer the remaining data to receiveBuffer in the previous while-iteration
                    if (bufferCount > 0) {


                        // Copies the carried bytes from tempBuffer to the start of buffer and
                        // clears maxBufferLen bytes of tempBuffer, but only when buffer.Length -
                        // bufferCount is below maxBufferLen.
                        if (buffer.Length - bufferCount < ThreadedConnection.maxBufferLen) {
                            Array.Copy(me.tempBuffer, 0, buffer, 0, bufferCount);
                            Array.Clear(me.tempBuffer, 0, ThreadedConnection.maxBufferLen);
                        }

                    }
                    //release resources used by byteReader
                    ByteReader.release(byteReader);

                }
                finally {

                }
            }

        }


        #region misc

        /// <summary>
        /// Wraps NetworkInterface.GetIsNetworkAvailable, which is true when any interface is up.
        /// </summary>
        public static bool IsNetworkAvailable() {
            return NetworkInterface.GetIsNetworkAvailable();
        }
        #endregion


        
        /// <summary>
        /// A read-only Stream over readBytes with its own cursor readBytesPos, plus a writeBytes
        /// buffer that ReadFromSocket fills and the send loop drains. Seeking, length and
        /// Stream.Write are not supported.
        /// </summary>
        public class DoubleMemoryStream : Stream {

            public ByteArray readBytes;
            public int readBytesPos;
            public ByteArray writeBytes;
            public Socket socket;
            public bool handshake = false;
            public ThreadedConnection con;
            
            public override bool CanRead => true;

            public override bool CanSeek => false;

            public override bool CanWrite => false;

            /// <summary>
            /// Length and Position throw because the stream has neither a fixed length nor a
            /// seekable cursor.
            /// </summary>
            public override long Length => throw new NotSupportedException();

            public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }



            ByteData bd;

            public int timeout = 0;

            public override void Flush() {
            }

            /// <summary>
            /// For timeoutMillis, repeatedly receives whatever the socket reports available into
            /// writeBytes, first making room for twice that amount. It adds the elapsed seconds to
            /// con.timeSinceLastAlive, so 250 ms adds 0.25, and returns the total bytes received.
            /// </summary>
            public int ReadFromSocket(int timeoutMillis) {

                int recvBytes = 0;
                var elapsed = new Stopwatch();
                elapsed.Start();

                while (elapsed.ElapsedMilliseconds < timeoutMillis) {
                    int available = socket.Available;
                    writeBytes.EnsureCapacity(writeBytes.count + available * 2);

                    int packetRecv = socket.Receive(writeBytes.bytes, writeBytes.position + writeBytes.count, available, SocketFlags.None);

                    writeBytes.count += packetRecv;
                    recvBytes += packetRecv;
                }
                con.timeSinceLastAlive += elapsed.ElapsedMilliseconds / 1000f;

                return recvBytes;
            }
            /// <summary>
            /// Needs at least 3 unread bytes. It takes the length from the bytes at offsets 1 and 2
            /// in BitConverter's byte order and returns true when 3 + length bytes are unread; for
            /// example, 10 unread with length 7 gives true.
            /// </summary>
            public bool IsFullRecordAvailable() {

                bool flag = false;

                if (this.readBytes.count - this.readBytesPos >= 3) 
                {
                    byte[] sizeBytes = BitConverter.GetBytes((ushort)0);
                    sizeBytes[0] = this.readBytes.bytes[this.readBytes.position + this.readBytesPos + 1];
                    sizeBytes[1] = this.readBytes.bytes[this.readBytes.position + this.readBytesPos + 2];

                    int packetLen = (int)BitConverter.ToUInt16(sizeBytes, 0);

                    timeout = 0;
                    if (this.readBytes.count - this.readBytesPos >= packetLen + 3) 
                    {
                        flag = true;
                    }
                }

                return flag;


            }




            
            
            /// <summary>
            /// Copies min(count, remaining) bytes from readBytes and advances readBytesPos. It
            /// returns 0 once everything has been read.
            /// </summary>
            public override int Read(byte[] buffer, int offset, int count) {
                int readCount;
                if (readBytesPos + count <= readBytes.count) {
                    readCount = count;

                    Array.Copy(readBytes.bytes, readBytesPos + readBytes.position, buffer, offset, readCount);
                    readBytesPos += readCount;
                }
                else {
                    readCount = Math.Max(0, readBytes.count - readBytesPos);

                    Array.Copy(readBytes.bytes, readBytesPos+readBytes.position, buffer, offset, readCount);
                    readBytesPos += readCount;
                }

                return readCount;
            }

            public override long Seek(long offset, SeekOrigin origin) {
                throw new NotSupportedException();
            }

            public override void SetLength(long value) {
                throw new NotSupportedException();
            }

            /// <summary>
            /// Always throws; data reaches writeBytes only through direct use of the field, as in
            /// ReadFromSocket.
            /// </summary>
            public override void Write(byte[] buffer, int offset, int count) {
                throw new NotSupportedException();
            }
        }

    }
}
