// Stand-in for the SMTP server that EVVIVO.Core's EmailSender sends through.
// Receives mail on smtp-server (AUTH LOGIN/PLAIN without TLS, any password taken), parses it with
// mailparser and prints each mail as one JSON line: {"user","password","from","to","subject","html"}.
// Port: first argument, else SMTP_PORT, else 2525. Prints "listening <port>" when ready.
const { SMTPServer } = require('smtp-server');
const { simpleParser } = require('mailparser');

const port = Number(process.argv[2] || process.env.SMTP_PORT || 2525);

const server = new SMTPServer({
    authOptional: true,
    allowInsecureAuth: true,
    disabledCommands: ['STARTTLS'],
    onAuth(auth, session, callback) {
        callback(null, { user: { user: auth.username, password: auth.password } });
    },
    onData(stream, session, callback) {
        simpleParser(stream).then((mail) => {
            const login = session.user || {};
            console.log(JSON.stringify({
                user: login.user,
                password: login.password,
                from: session.envelope.mailFrom.address,
                to: session.envelope.rcptTo.map((r) => r.address),
                subject: mail.subject,
                html: mail.html
            }));
            callback();
        }, callback);
    }
});

server.listen(port, '127.0.0.1', () => console.log('listening ' + port));
