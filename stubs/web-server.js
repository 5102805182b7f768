// Stand-in for the web API server that EVVIVO.XmClients' XmClient sends requests to.
// A request under /api/ is answered with JSON { Status, Total, Message, Data } computed from what
// it received: Data holds its fields (query and body, urlencoded or multipart; a value that is
// JSON text is parsed, a repeated name gives a list), Files lists the files by field, name and
// size, and Cookies the cookies it was sent. A field named "Data" is answered as Data itself, so a
// list comes back as a list. Status is 1, Total the number of fields, Message "<method> <path>".
// Each reply sets the persistent cookie "persist" (expiring after the "expires" field's seconds,
// else a day) and the session cookie "session"; a "cookie" field names one more persistent cookie
// to set, and a "delay" field (ms) holds the reply back.
// Any other path gets HTTP 404 with a JSON body.
// Port: first argument, else WEB_PORT, else 5080. Prints "listening <port>" when ready.
const http = require('http');
const busboy = require('busboy');

const port = Number(process.argv[2] || process.env.WEB_PORT || 5080);

function parseValue(text) {
    if (/^\s*[[{]/.test(text)) {
        try { return JSON.parse(text); } catch (e) { }
    }
    return text;
}

function addField(fields, name, value) {
    (fields[name] = fields[name] || []).push(parseValue(value));
}

function readBody(req, fields, files, done) {
    const type = req.headers['content-type'] || '';
    if (type.startsWith('multipart/form-data')) {
        const bb = busboy({ headers: req.headers });
        bb.on('field', (name, value) => addField(fields, name, value));
        bb.on('file', (name, stream, info) => {
            let size = 0;
            stream.on('data', (chunk) => { size += chunk.length; });
            stream.on('end', () => files.push({ Field: name, Name: info.filename, Size: size }));
        });
        bb.on('close', done);
        req.pipe(bb);
        return;
    }
    let body = '';
    req.setEncoding('utf8');
    req.on('data', (chunk) => { body += chunk; });
    req.on('end', () => {
        if (type.startsWith('application/x-www-form-urlencoded')) {
            for (const [name, value] of new URLSearchParams(body)) addField(fields, name, value);
        }
        done();
    });
}

const server = http.createServer((req, res) => {
    const url = new URL(req.url, 'http://localhost');
    const reply = (code, json) => {
        res.writeHead(code, { 'Content-Type': 'application/json; charset=utf-8', 'Set-Cookie': res.cookies || [] });
        res.end(JSON.stringify(json));
    };
    if (!url.pathname.startsWith('/api/')) {
        req.resume();
        return reply(404, { Status: 0, Total: 0, Message: 'Not found: ' + url.pathname, Data: null });
    }
    const fields = {};
    const files = [];
    for (const [name, value] of url.searchParams) addField(fields, name, value);
    readBody(req, fields, files, () => {
        for (const name in fields) {
            if (fields[name].length === 1) fields[name] = fields[name][0];
        }
        const cookies = {};
        for (const pair of (req.headers.cookie || '').split(';')) {
            const at = pair.indexOf('=');
            if (at > 0) cookies[pair.slice(0, at).trim()] = pair.slice(at + 1).trim();
        }
        const seconds = Number(fields.expires || 86400);
        res.cookies = [
            'persist=' + encodeURIComponent(url.pathname) + '; Path=/; Expires=' + new Date(Date.now() + seconds * 1000).toUTCString(),
            'session=' + Date.now() + '; Path=/'
        ];
        if (fields.cookie) res.cookies.push(fields.cookie + '=1; Path=/; Expires=' + new Date(Date.now() + 86400000).toUTCString());
        const total = Object.keys(fields).length;
        const data = 'Data' in fields ? fields.Data : Object.assign({}, fields, { Files: files, Cookies: cookies });
        setTimeout(() => reply(200, { Status: 1, Total: total, Message: req.method + ' ' + url.pathname, Data: data }),
            Number(fields.delay || 0));
    });
});

server.listen(port, '127.0.0.1', () => console.log('listening ' + port));
