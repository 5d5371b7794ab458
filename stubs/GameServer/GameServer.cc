// Stand-in for the game server. Listens on 127.0.0.1 at the port of the first server of the server
// list (serverlist.txt in $GAME_STREAMING_ASSETS or the repo's StreamingAssets), or at -port N;
// sends each client that connects a RandomKey record; prints every record it receives, under its
// message name, in protobuf text form; sends the records of the scenario file (-scenario FILE, read
// each time) once the client has logged in (a frame of the login message id arrives: LoginToServer,
// or -login NAME), and again on each line typed to it (a typed line that holds blocks sends those
// instead). A scenario is blocks "Name { fields }" in protobuf text form, Name a message id of
// proto/MsgId.proto (or an id's number), '#' starting a comment.
// Frames as src/GameConnection.cs says: uint32 length of the record's bytes, uint16 id, the bytes.
#include <arpa/inet.h>
#include <netinet/in.h>
#include <poll.h>
#include <sys/socket.h>
#include <unistd.h>
#include <cctype>
#include <cstdio>
#include <cstdlib>
#include <cstring>
#include <fstream>
#include <random>
#include <sstream>
#include <string>
#include <google/protobuf/text_format.h>
#include "MsgId.pb.h"

using namespace google::protobuf;

extern "C" void *create_Proto_Msg(int id);
extern "C" void free_Proto_Msg(void *o);

static std::string read_file(const std::string &path)
{
	std::ifstream f(path);
	std::stringstream s;
	s << f.rdbuf();
	return s.str();
}

static std::string name_of(int id)
{
	const EnumValueDescriptor *v = Proto::Msg_Id_descriptor()->FindValueByNumber(id);
	return v ? v->name() : std::to_string(id);
}

// The record's fields in text form, indented as in a block.
static std::string text(const Message &m)
{
	TextFormat::Printer p;
	p.SetUseUtf8StringEscaping(true);
	p.SetInitialIndentLevel(1);
	std::string s;
	p.PrintToString(m, &s);
	return s;
}

// Sends one block as one frame: the record that Name carries, with these fields.
static void send_block(int fd, const std::string &name, const std::string &fields)
{
	const EnumValueDescriptor *v = Proto::Msg_Id_descriptor()->FindValueByName(name);
	int id = v ? v->number() : isdigit(name[0]) ? atoi(name.c_str()) : 0;
	Message *m = id ? (Message *)create_Proto_Msg(id) : nullptr;
	std::string bytes;
	if (!id || (m && !TextFormat::ParseFromString(fields, m))) {
		printf("not sent: %s { %s }\n", name.c_str(), fields.c_str());
		if (m)
			free_Proto_Msg(m);
		return;
	}
	if (m)
		m->SerializeToString(&bytes);
	uint32_t len = htonl(bytes.size());
	uint16_t nid = htons(id);
	std::string frame = std::string((char *)&len, 4) + std::string((char *)&nid, 2) + bytes;
	send(fd, frame.data(), frame.size(), MSG_NOSIGNAL);
	printf("sent %s {\n%s}\n", name.c_str(), m ? text(*m).c_str() : "");
	if (m)
		free_Proto_Msg(m);
}

// Sends the blocks "Name { fields }" of a scenario in order.
static void send_blocks(int fd, const std::string &s)
{
	std::string name;
	size_t start = 0;
	int depth = 0;
	char quote = 0;
	for (size_t i = 0; i < s.size(); i++) {
		char c = s[i];
		if (quote) {
			if (c == '\\')
				i++;
			else if (c == quote)
				quote = 0;
		} else if (c == '#') {
			while (i + 1 < s.size() && s[i + 1] != '\n')
				i++;
		} else if (c == '"' || c == '\'') {
			quote = c;
		} else if (c == '{' && depth++ == 0) {
			start = i + 1;
		} else if (c == '}' && --depth == 0) {
			send_block(fd, name, s.substr(start, i - start));
			name.clear();
		} else if (depth == 0 && (isalnum(c) || c == '_')) {
			name += c;
		}
	}
}

// Prints one received record under its message name.
static void print_frame(int id, const std::string &bytes)
{
	Message *m = (Message *)create_Proto_Msg(id);
	if (m && m->ParseFromString(bytes))
		printf("recv %s {\n%s}\n", name_of(id).c_str(), text(*m).c_str());
	else
		printf("recv %s: %zu bytes, %s\n", name_of(id).c_str(), bytes.size(), m ? "not its record" : "no record");
	if (m)
		free_Proto_Msg(m);
}

int main(int argc, char **argv)
{
	setvbuf(stdout, nullptr, _IOLBF, 0);
	char exe[4096] = {0};
	readlink("/proc/self/exe", exe, sizeof exe - 1);
	const char *assets = getenv("GAME_STREAMING_ASSETS");
	std::string list = assets && *assets ? std::string(assets) : std::string(exe).substr(0, std::string(exe).rfind('/')) + "/../../StreamingAssets";
	std::string scenario, login = "LoginToServer";
	int port = 0;
	for (int i = 1; i + 1 < argc; i += 2) {
		std::string o = argv[i];
		if (o == "-port")
			port = atoi(argv[i + 1]);
		else if (o == "-scenario")
			scenario = argv[i + 1];
		else if (o == "-login")
			login = argv[i + 1];
	}
	if (!port) {
		// serverlist.txt: a header line, then ServerID, Name, Address, Port tab-separated.
		std::istringstream rows(read_file(list + "/serverlist.txt"));
		std::string row, field;
		std::getline(rows, row);
		std::getline(rows, row);
		std::istringstream fields(row);
		for (int i = 0; i < 4; i++)
			std::getline(fields, field, '\t');
		port = atoi(field.c_str());
	}
	const EnumValueDescriptor *login_id = Proto::Msg_Id_descriptor()->FindValueByName(login);
	if (!port || !login_id) {
		fprintf(stderr, "usage: gameserver [-port N] [-scenario FILE] [-login NAME]\n");
		return 2;
	}

	int ls = socket(AF_INET, SOCK_STREAM, 0), on = 1;
	setsockopt(ls, SOL_SOCKET, SO_REUSEADDR, &on, sizeof on);
	sockaddr_in addr = {};
	addr.sin_family = AF_INET;
	addr.sin_port = htons(port);
	addr.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
	if (bind(ls, (sockaddr *)&addr, sizeof addr) || listen(ls, 4)) {
		perror("listen");
		return 1;
	}
	printf("listening on 127.0.0.1:%d\n", port);

	int client = -1;
	std::string in, typed;
	bool typing = true;
	std::mt19937_64 random((std::random_device())());
	for (;;) {
		pollfd fds[2] = {{client >= 0 ? client : ls, POLLIN, 0}, {typing ? 0 : -1, POLLIN, 0}};
		poll(fds, 2, -1);
		char buf[4096];
		if (fds[1].revents) {
			ssize_t n = read(0, buf, sizeof buf);
			typing = n > 0;
			typed.append(buf, n > 0 ? n : 0);
			for (size_t e; (e = typed.find('\n')) != std::string::npos; typed.erase(0, e + 1)) {
				std::string line = typed.substr(0, e);
				if (client < 0)
					printf("no client\n");
				else
					send_blocks(client, line.find('{') == std::string::npos ? read_file(scenario) : line);
			}
		}
		if (!fds[0].revents)
			continue;
		if (client < 0) {
			client = accept(ls, nullptr, nullptr);
			printf("client connected\n");
			char key[17];
			snprintf(key, sizeof key, "%016llx", (unsigned long long)random());
			send_block(client, "RandomKey", std::string("key: \"") + key + "\"");
			continue;
		}
		ssize_t n = read(client, buf, sizeof buf);
		if (n <= 0) {
			close(client);
			client = -1;
			in.clear();
			printf("client closed\n");
			continue;
		}
		in.append(buf, n);
		while (in.size() >= 6) {
			uint32_t len;
			uint16_t id;
			memcpy(&len, in.data(), 4);
			memcpy(&id, in.data() + 4, 2);
			len = ntohl(len);
			id = ntohs(id);
			if (in.size() < 6 + len)
				break;
			print_frame(id, in.substr(6, len));
			in.erase(0, 6 + len);
			if (id == login_id->number()) {
				printf("logged in: sending the scenario\n");
				send_blocks(client, read_file(scenario));
			}
		}
	}
}
