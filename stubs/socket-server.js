// Stand-in for the message server that EVVIVO.SocketClients' XmSocketClient connects to.
// A plain socket.io 4 server: each "message" goes to every connected client and is acknowledged
// to its sender with what it received; a client that connects with the same "user" (query string)
// as an earlier one makes the earlier one get "forceOffline" { offlineType: 1 }, or the code the new
// one names in its "offlineType" query field.
// Port: first argument, else SOCKET_PORT, else 5090. Prints "listening <port>" when ready.
const http = require('http');
const { Server } = require('socket.io');

const port = Number(process.argv[2] || process.env.SOCKET_PORT || 5090);
const server = http.createServer();
const io = new Server(server);
const users = new Map();

io.on('connection', (socket) => {
    const user = socket.handshake.query.user;
    if (user) {
        const earlier = users.get(user);
        if (earlier && earlier.connected) {
            earlier.emit('forceOffline', { offlineType: Number(socket.handshake.query.offlineType || 1) });
        }
        users.set(user, socket);
    }
    socket.on('message', (data, ack) => {
        io.emit('message', data);
        if (typeof ack === 'function') {
            ack(data);
        }
    });
});

server.listen(port, '127.0.0.1', () => console.log('listening ' + port));
