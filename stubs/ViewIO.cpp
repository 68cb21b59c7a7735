// Stand-in for the native ViewIO library and for the native side of the IOLink types: a small
// working replacement that this project builds for its tests and example, not the real library.
// It reads and writes PGM and RAW images through paths, file and http URIs and file stacks, keeps
// options, the log level and the version, and reports each failure through the callbacks that
// leave an exception pending on the C# side.
#include <algorithm>
#include <charconv>
#include <cstdint>
#include <cstdio>
#include <cstdlib>
#include <cstring>
#include <dirent.h>
#include <fstream>
#include <iterator>
#include <map>
#include <memory>
#include <netdb.h>
#include <sstream>
#include <stdexcept>
#include <string>
#include <sys/socket.h>
#include <sys/stat.h>
#include <sys/time.h>
#include <unistd.h>
#include <vector>

#ifndef VIEWIO_SHA
#define VIEWIO_SHA "unknown"
#endif

namespace {

const int VERSION_MAJOR = 1, VERSION_MINOR = 2, VERSION_PATCH = 0;
enum Dimension { COLUMN, ROW, SLICE, CHANNEL, SEQUENCE };
const int INFO_LEVEL = 3, WARNING_LEVEL = 2;
const size_t npos = std::string::npos;

typedef std::vector<uint8_t> Bytes;

struct Image {
  int depth;                   // bytes an element: 1 for UINT8, 2 for UINT16
  std::vector<int64_t> shape;  // columns first
  std::vector<int> dims;       // a Dimension for each axis
  Bytes data;                  // elements in host byte order
};
typedef std::shared_ptr<Image> View;  // what a View handle points at
typedef std::vector<View> MultiView;

struct Value {
  std::string type;  // BOOL, STRING, INT64 or FLOAT64
  bool flag = false;
  std::string text;
  std::vector<int64_t> ints;
  std::vector<double> floats;
};
typedef std::map<std::string, Value> Options;

struct VersionInfo { int major, minor, patch; };
struct Format { std::string name, plugin, extension; };
struct Empty {};

struct Failure : std::runtime_error { using std::runtime_error::runtime_error; };
struct NullArgument : std::runtime_error { using std::runtime_error::runtime_error; };

void (*setApplicationException)(const char *) = nullptr;
void (*setArgumentNullException)(const char *, const char *) = nullptr;
int logLevel = WARNING_LEVEL;
std::map<std::string, std::string> credentials;  // host as written, then user:password
VersionInfo libraryVersion = {VERSION_MAJOR, VERSION_MINOR, VERSION_PATCH};

// Runs an entry point's body: a failure leaves a pending exception and the call returns zero.
template <typename F> auto guard(F body) -> decltype(body()) {
  try {
    return body();
  } catch (const NullArgument &e) {
    if (setArgumentNullException) setArgumentNullException(e.what(), "");
  } catch (const std::exception &e) {
    if (setApplicationException) setApplicationException(e.what());
  }
  return decltype(body())();
}

template <typename T> T &deref(void *handle, const char *what) {
  if (!handle) throw NullArgument(std::string("null ") + what);
  return *static_cast<T *>(handle);
}

std::string text(const char *s) {
  if (!s) throw NullArgument("null string");
  return s;
}

char *copy(const std::string &s) { return strdup(s.c_str()); }

const std::vector<Format> &formatTable() {
  static const std::vector<Format> table = {{"PGM", "netpbm", "pgm"}, {"RAW", "raw", "raw"}};
  return table;
}

const Format &formatNamed(const std::string &name) {
  for (const Format &f : formatTable())
    if (f.name == name) return f;
  throw Failure("unknown format " + name);
}

std::string formatFromExtension(std::string extension) {
  if (!extension.empty() && extension[0] == '.') extension.erase(0, 1);
  std::string lower;
  for (char c : extension) lower += tolower(c);
  for (const Format &f : formatTable())
    if (f.extension == lower) return f.name;
  throw Failure("unknown extension " + extension);
}

// The format given, or else the one of the name's extension.
const Format &formatFor(const std::string &name, const char *format) {
  if (format && *format) return formatNamed(format);
  size_t slash = name.rfind('/'), dot = name.rfind('.');
  if (dot == npos || (slash != npos && dot < slash)) throw Failure("no extension in " + name);
  return formatNamed(formatFromExtension(name.substr(dot + 1)));
}

void logInfo(const std::string &message) {
  if (logLevel >= INFO_LEVEL) fprintf(stderr, "[INFO] ViewIO: %s\n", message.c_str());
}

// Options

const Value &lookup(const Options &options, const std::string &key, const char *type) {
  auto it = options.find(key);
  if (it == options.end()) throw Failure("no option " + key);
  if (type && it->second.type != type) throw Failure("option " + key + " is " + it->second.type + ", not " + type);
  return it->second;
}

template <typename T> T item(const std::vector<T> &values, const std::string &key, uint32_t index) {
  if (index >= values.size())
    throw Failure("option " + key + " has " + std::to_string(values.size()) + " values, no index " + std::to_string(index));
  return values[index];
}

uint32_t count(const Options &options, const std::string &key) {
  auto it = options.find(key);
  if (it == options.end()) return 0;
  const Value &v = it->second;
  return v.type == "INT64" ? v.ints.size() : v.type == "FLOAT64" ? v.floats.size() : 1;
}

void set(Options &options, const std::string &key, const char *type, Value value) {
  value.type = type;
  options[key] = value;
}

std::string describe(const Options &options) {
  std::ostringstream out;
  for (auto &entry : options) {
    const Value &v = entry.second;
    out << entry.first;
    if (v.type == "BOOL") out << ' ' << (v.flag ? "true" : "false");
    if (v.type == "STRING") out << ' ' << v.text;
    for (int64_t i : v.ints) out << ' ' << i;
    char digits[32];  // a float as its shortest text that reads back the same
    for (double f : v.floats) out << ' ' << std::string(digits, std::to_chars(digits, digits + sizeof digits, f).ptr);
    out << '\n';
  }
  return out.str();
}

// The keys that apply to a plugin and format: plain ones, then X.Name ones for X either of them.
Options selectOptions(const Options *options, const std::string &plugin, const std::string &format) {
  Options plain, scoped;
  if (!options) return plain;
  for (auto &entry : *options) {
    size_t dot = entry.first.find('.');
    if (dot == npos) plain[entry.first] = entry.second;
    else if (entry.first.compare(0, dot, plugin) == 0 || entry.first.compare(0, dot, format) == 0)
      scoped[entry.first.substr(dot + 1)] = entry.second;
  }
  for (auto &entry : scoped) plain[entry.first] = entry.second;
  return plain;
}

// Files and URIs

Bytes readFile(const std::string &path) {
  std::ifstream in(path, std::ios::binary);
  if (!in) throw Failure("cannot read " + path);
  Bytes data((std::istreambuf_iterator<char>(in)), std::istreambuf_iterator<char>());
  logInfo("read " + path);
  return data;
}

void writeFile(const std::string &path, const Bytes &data) {
  std::ofstream out(path, std::ios::binary | std::ios::trunc);
  if (!out || !out.write(reinterpret_cast<const char *>(data.data()), data.size()).flush()) throw Failure("cannot write " + path);
  logInfo("wrote " + path);
}

std::string base64(const std::string &in) {
  static const char digits[] = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";
  std::string out;
  for (size_t i = 0; i < in.size(); i += 3) {
    uint32_t n = uint8_t(in[i]) << 16 | (i + 1 < in.size() ? uint8_t(in[i + 1]) << 8 : 0) | (i + 2 < in.size() ? uint8_t(in[i + 2]) : 0);
    for (size_t j = 0; j < 4; j++) out += i + j <= in.size() ? digits[n >> (18 - 6 * j) & 63] : '=';
  }
  return out;
}

// One HTTP/1.0 exchange; the answer's body, or a failure that names a status of 300 or more, as
// a redirect is not followed.
Bytes http(const std::string &method, const std::string &uri, const Bytes *body) {
  std::string rest = uri.substr(7);
  size_t slash = rest.find('/'), colon;
  std::string authority = rest.substr(0, slash), path = slash == npos ? "/" : rest.substr(slash);
  colon = authority.rfind(':');
  std::string host = authority.substr(0, colon), port = colon == npos ? "80" : authority.substr(colon + 1);
  addrinfo hints = {}, *found = nullptr;
  hints.ai_socktype = SOCK_STREAM;
  if (getaddrinfo(host.c_str(), port.c_str(), &hints, &found) != 0) throw Failure("cannot resolve " + authority);
  int fd = -1;
  for (addrinfo *a = found; a && fd < 0; a = a->ai_next) {
    fd = socket(a->ai_family, a->ai_socktype, a->ai_protocol);
    if (fd >= 0 && connect(fd, a->ai_addr, a->ai_addrlen) != 0) close(fd), fd = -1;
  }
  freeaddrinfo(found);
  if (fd < 0) throw Failure("cannot connect to " + authority);
  timeval timeout = {30, 0};
  setsockopt(fd, SOL_SOCKET, SO_RCVTIMEO, &timeout, sizeof timeout);
  std::string request = method + " " + path + " HTTP/1.0\r\nHost: " + authority + "\r\n";
  auto login = credentials.find(authority);
  if (login == credentials.end()) login = credentials.find(host);
  if (login != credentials.end()) request += "Authorization: Basic " + base64(login->second) + "\r\n";
  if (body) request += "Content-Length: " + std::to_string(body->size()) + "\r\n";
  request += "\r\n";
  if (body) request.append(body->begin(), body->end());
  std::string answer;
  char buffer[65536];
  ssize_t n = 0;
  for (size_t sent = 0; sent < request.size() && n >= 0; sent += n) n = send(fd, request.data() + sent, request.size() - sent, MSG_NOSIGNAL);
  while (n >= 0 && (n = recv(fd, buffer, sizeof buffer, 0)) > 0) answer.append(buffer, n);
  close(fd);
  size_t space = answer.find(' '), end = answer.find("\r\n\r\n");
  if (n < 0 || space == npos || end == npos) throw Failure("no HTTP answer from " + uri);
  if (atoi(answer.c_str() + space + 1) >= 300)
    throw Failure("HTTP status " + answer.substr(space + 1, answer.find("\r\n") - space - 1) + " for " + uri);
  logInfo((body ? "wrote " : "read ") + uri);
  return Bytes(answer.begin() + end + 4, answer.end());
}

bool isHttp(const std::string &name, bool uri) { return uri && name.compare(0, 7, "http://") == 0; }

// The file that a path or a file URI names.
std::string localPath(const std::string &name, bool uri) {
  if (!uri) return name;
  if (name.compare(0, 7, "file://") == 0) return name.substr(7);
  throw Failure("unsupported URI " + name);
}

Bytes fetch(const std::string &name, bool uri) {
  return isHttp(name, uri) ? http("GET", name, nullptr) : readFile(localPath(name, uri));
}

void store(const std::string &name, bool uri, const Bytes &data) {
  if (isHttp(name, uri)) http("PUT", name, &data);
  else writeFile(localPath(name, uri), data);
}

// Formats

unsigned sample(const Image &image, size_t i) {
  uint16_t v = image.data[i];
  if (image.depth == 2) memcpy(&v, &image.data[2 * i], 2);
  return v;
}

Image decodePgm(const Bytes &b, const std::string &name) {
  size_t pos = 0;
  auto token = [&]() {
    while (pos < b.size() && (isspace(b[pos]) || b[pos] == '#'))
      if (b[pos++] == '#')
        while (pos < b.size() && b[pos] != '\n') pos++;
    size_t start = pos;
    while (pos < b.size() && !isspace(b[pos])) pos++;
    return std::string(b.begin() + start, b.begin() + pos);
  };
  auto number = [&](long lowest, long highest) {
    std::string t = token();
    char *end;
    long v = strtol(t.c_str(), &end, 10);
    if (t.empty() || *end || v < lowest || v > highest) throw Failure("bad PGM value '" + t + "' in " + name);
    return v;
  };
  std::string magic = token();
  if (magic != "P5" && magic != "P2") throw Failure(name + " is not a PGM file");
  long width = number(1, b.size()), height = number(1, b.size() / width), maxValue = number(1, 65535);
  Image image{maxValue > 255 ? 2 : 1, {width, height}, {COLUMN, ROW}, {}};
  size_t count = width * height;
  image.data.resize(count * image.depth);
  pos++;
  if (magic == "P5" && b.size() < pos + image.data.size()) throw Failure("PGM data of " + name + " is cut short");
  for (size_t i = 0; i < count; i++) {
    uint16_t v = magic == "P2" ? number(0, maxValue) : image.depth == 1 ? b[pos + i] : b[pos + 2 * i] << 8 | b[pos + 2 * i + 1];
    if (image.depth == 1) image.data[i] = v;
    else memcpy(&image.data[2 * i], &v, 2);
  }
  return image;
}

Bytes encodePgm(const Image &image, const Options &options) {
  if (image.shape.size() != 2) throw Failure("PGM holds 2-D images, not " + std::to_string(image.shape.size()) + "-D");
  bool ascii = options.count("Ascii") && lookup(options, "Ascii", "BOOL").flag;
  std::string header = std::string(ascii ? "P2\n" : "P5\n") + std::to_string(image.shape[0]) + " " +
                       std::to_string(image.shape[1]) + "\n" + (image.depth == 1 ? "255\n" : "65535\n");
  Bytes out(header.begin(), header.end());
  size_t count = image.data.size() / image.depth;
  for (size_t i = 0; i < count; i++) {
    unsigned v = sample(image, i);
    if (ascii) {
      std::string t = std::to_string(v) + ((i + 1) % image.shape[0] ? " " : "\n");
      out.insert(out.end(), t.begin(), t.end());
    } else if (image.depth == 2) out.push_back(v >> 8), out.push_back(v & 255);
    else out.push_back(v);
  }
  return out;
}

Image decodeRaw(const Bytes &b, const std::string &name, const Options &options) {
  if (!options.count("Shape") || !options.count("DataType")) throw Failure("RAW needs the options Shape and DataType to read " + name);
  const std::string &type = lookup(options, "DataType", "STRING").text;
  if (type != "UINT8" && type != "UINT16") throw Failure("unknown RAW data type " + type);
  Image image{type == "UINT8" ? 1 : 2, lookup(options, "Shape", "INT64").ints, {}, b};
  size_t size = image.depth;
  for (size_t i = 0; i < image.shape.size(); i++) {
    if (image.shape[i] <= 0) throw Failure("RAW shape has an axis of " + std::to_string(image.shape[i]));
    size *= image.shape[i];
    image.dims.push_back(std::min<int>(i, SEQUENCE));
  }
  if (size != b.size())
    throw Failure("RAW file " + name + " holds " + std::to_string(b.size()) + " bytes, not the " + std::to_string(size) + " of its shape");
  return image;
}

View readView(const std::string &name, bool uri, const char *format, const Options *options) {
  const Format &f = formatFor(name, format);
  Options selected = selectOptions(options, f.plugin, f.name);
  Bytes data = fetch(name, uri);
  return std::make_shared<Image>(f.name == "PGM" ? decodePgm(data, name) : decodeRaw(data, name, selected));
}

struct Writer {
  View image;
  std::string destination;
  bool uri;
  Format format;
  Options options;

  void write() const { store(destination, uri, format.name == "PGM" ? encodePgm(*image, options) : image->data); }
};

// Checks the format, plugin and destination, and keeps what a later write needs.
Writer makeWriter(const View &image, const std::string &destination, bool uri, const char *format, const Options *options,
                  const char *plugin) {
  Writer w{image, destination, uri, formatFor(destination, format), {}};
  if (plugin && *plugin && w.format.plugin != plugin) throw Failure("plugin " + std::string(plugin) + " does not serve format " + w.format.name);
  w.options = selectOptions(options, w.format.plugin, w.format.name);
  if (!isHttp(destination, uri)) {
    std::string path = localPath(destination, uri), folder = path.substr(0, path.rfind('/') + 1);
    struct stat st;
    if (stat(folder.empty() ? "." : folder.c_str(), &st) != 0 || !S_ISDIR(st.st_mode)) throw Failure("no folder for " + destination);
  }
  return w;
}

// Stacks

bool matches(const char *pattern, const char *name) {
  if (*pattern == '*') return matches(pattern + 1, name) || (*name && matches(pattern, name + 1));
  return *pattern == *name && (!*name || matches(pattern + 1, name + 1));
}

std::vector<std::string> filesMatching(const std::string &pattern) {
  std::string folder = pattern.substr(0, pattern.rfind('/') + 1), name = pattern.substr(folder.size());
  DIR *dir = opendir(folder.empty() ? "." : folder.c_str());
  if (!dir) throw Failure("cannot list the folder of " + pattern);
  std::vector<std::string> found;
  while (dirent *entry = readdir(dir))
    if (strcmp(entry->d_name, ".") && strcmp(entry->d_name, "..") && matches(name.c_str(), entry->d_name)) found.push_back(folder + entry->d_name);
  closedir(dir);
  if (found.empty()) throw Failure("no file matches " + pattern);
  std::sort(found.begin(), found.end());
  return found;
}

std::vector<std::string> listedFiles(const std::string &listFile) {
  Bytes data = readFile(listFile);
  std::string folder = listFile.substr(0, listFile.rfind('/') + 1), line;
  std::istringstream lines(std::string(data.begin(), data.end()));
  std::vector<std::string> names;
  while (std::getline(lines, line)) {
    line.erase(line.find_last_not_of(" \t\r") + 1);
    if (!line.empty()) names.push_back(line[0] == '/' ? line : folder + line);
  }
  return names;
}

std::vector<std::string> uriList(const char **list, uint32_t count) {
  if (!list) throw NullArgument("null URI list");
  std::vector<std::string> names;
  for (uint32_t i = 0; i < count; i++) names.push_back(text(list[i]));
  return names;
}

std::vector<std::string> uriPatternFiles(const std::string &pattern) {
  if (pattern.compare(0, 7, "file://") != 0) throw Failure("cannot list the URIs of " + pattern);
  return filesMatching(pattern.substr(7));
}

View stackImages(const std::vector<std::string> &names, bool uri, int newDim, const Options *options) {
  if (newDim < SLICE || newDim > SEQUENCE) throw Failure("cannot stack images along dimension " + std::to_string(newDim));
  View first;
  Bytes data;
  for (const std::string &name : names) {
    View image = readView(name, uri, nullptr, options);
    if (!first) first = image;
    else if (image->depth != first->depth || image->shape != first->shape)
      throw Failure(name + " differs from " + names[0] + " in shape or type");
    data.insert(data.end(), image->data.begin(), image->data.end());
  }
  if (!first) throw Failure("no image to stack");
  auto result = std::make_shared<Image>(*first);
  result->shape.push_back(names.size());
  result->dims.push_back(newDim);
  result->data = data;
  return result;
}

// The 2-D images of a stack, split along its last axis.
MultiView slices(const View &stack) {
  if (stack->shape.size() <= 2) return {stack};
  MultiView out;
  int64_t n = stack->shape.back();
  size_t size = stack->data.size() / n;
  for (int64_t i = 0; i < n; i++) {
    auto slice = std::make_shared<Image>(*stack);
    slice->shape.pop_back();
    slice->dims.pop_back();
    slice->data.assign(stack->data.begin() + i * size, stack->data.begin() + (i + 1) * size);
    out.push_back(slice);
  }
  return out;
}

void writeStack(const MultiView &views, const std::string &pattern, bool uri, const Options *options) {
  size_t star = pattern.find('*');
  if (star == npos) throw Failure("no * in " + pattern);
  size_t width = std::to_string(views.size() - 1).size();
  for (size_t i = 0; i < views.size(); i++) {
    std::string index = std::to_string(i);
    index.insert(0, width - index.size(), '0');
    makeWriter(views[i], pattern.substr(0, star) + index + pattern.substr(star + 1), uri, nullptr, options, nullptr).write();
  }
}

Options &options(void *self) { return deref<Options>(self, "options"); }
Options *optional(void *handle) { return static_cast<Options *>(handle); }
View &view(void *handle) { return deref<View>(handle, "view"); }
std::string &accessName(void *handle) { return deref<std::string>(handle, "data access"); }

void *newView(const std::string &name, bool uri, const char *format, void *options) {
  return new View(readView(name, uri, format, optional(options)));
}

void *newStack(const std::vector<std::string> &names, bool uri, int newDim, void *options) {
  return new View(stackImages(names, uri, newDim, optional(options)));
}

void writeView(void *image, const std::string &destination, bool uri, const char *format, void *options) {
  makeWriter(view(image), destination, uri, format, optional(options), nullptr).write();
}

void *newWriter(void *image, const std::string &destination, bool uri, const char *format, void *options, const char *plugin) {
  return new Writer(makeWriter(view(image), destination, uri, format, optional(options), plugin));
}

}  // namespace

#define API(type, name) extern "C" type CSharp_IOFormat_##name
#define GUARD(expression) { return guard([&]() { return expression; }); }
#define DO(statement) { guard([&]() { statement; }); }

extern "C" void SWIGRegisterExceptionCallbacks_ViewIO(void (*application)(const char *), void (*argumentNull)(const char *, const char *)) {
  setApplicationException = application;
  setArgumentNullException = argumentNull;
}

// ViewIO

API(unsigned, Init)() GUARD((formatTable(), 1u))
API(char *, FormatFromExtension)(const char *extension) GUARD(copy(formatFromExtension(text(extension))))
API(void, AddCredentials)(const char *host, const char *user, const char *password) DO(credentials[text(host)] = text(user) + ":" + text(password))

API(void *, OpenView__SWIG_0)(const char *path) GUARD(newView(text(path), false, nullptr, nullptr))
API(void *, OpenView__SWIG_1)(const char *path, const char *format) GUARD(newView(text(path), false, format, nullptr))
API(void *, OpenView__SWIG_2)(void *uri) GUARD(newView(accessName(uri), true, nullptr, nullptr))
API(void *, OpenView__SWIG_3)(void *uri, const char *format) GUARD(newView(accessName(uri), true, format, nullptr))
API(void *, OpenView__SWIG_4)(void *storage, const char *format) GUARD(newView(accessName(storage), false, format, nullptr))
API(void *, OpenView__SWIG_5)(const char *path, const char *format, void *o) GUARD(newView(text(path), false, format, o))
API(void *, OpenView__SWIG_6)(const char *path, void *o) GUARD(newView(text(path), false, nullptr, o))
API(void *, OpenView__SWIG_7)(void *stream, const char *format, void *o) GUARD(newView(accessName(stream), false, format, o))
API(void *, OpenView__SWIG_8)(void *random, const char *format, void *o) GUARD(newView(accessName(random), false, format, o))
API(void *, OpenViewFromUri__SWIG_0)(const char *uri, void *o) GUARD(newView(text(uri), true, nullptr, o))
API(void *, OpenViewFromUri__SWIG_1)(const char *uri) GUARD(newView(text(uri), true, nullptr, nullptr))
API(void *, OpenViewFromUri__SWIG_2)(const char *uri, const char *format, void *o) GUARD(newView(text(uri), true, format, o))
API(void *, OpenViewFromUri__SWIG_3)(const char *uri, const char *format) GUARD(newView(text(uri), true, format, nullptr))
API(void *, ReadImageFromUri__SWIG_0)(const char *uri, void *o) GUARD(newView(text(uri), true, nullptr, o))
API(void *, ReadImageFromUri__SWIG_1)(const char *uri) GUARD(newView(text(uri), true, nullptr, nullptr))
API(void *, ReadImage__SWIG_0)(const char *path, void *o) GUARD(newView(text(path), false, nullptr, o))
API(void *, ReadImage__SWIG_1)(const char *path) GUARD(newView(text(path), false, nullptr, nullptr))

API(void *, OpenWriter__SWIG_0)(void *v, const char *path) GUARD(newWriter(v, text(path), false, nullptr, nullptr, nullptr))
API(void *, OpenWriter__SWIG_1)(void *v, void *dst, const char *format) GUARD(newWriter(v, accessName(dst), false, format, nullptr, nullptr))
API(void *, OpenWriter__SWIG_2)(void *v, void *dst, const char *format, const char *plugin) GUARD(newWriter(v, accessName(dst), false, format, nullptr, plugin))
API(void *, OpenWriter__SWIG_3)(void *v, const char *dst, const char *format, void *o) GUARD(newWriter(v, text(dst), false, format, o, nullptr))
API(void *, OpenWriter__SWIG_4)(void *v, const char *dst, void *o) GUARD(newWriter(v, text(dst), false, nullptr, o, nullptr))
API(void *, OpenWriter__SWIG_5)(void *v, void *dst, const char *format, void *o) GUARD(newWriter(v, accessName(dst), false, format, o, nullptr))

API(void, WriteView__SWIG_0)(void *v, const char *path) DO(writeView(v, text(path), false, nullptr, nullptr))
API(void, WriteView__SWIG_1)(void *v, void *dst, const char *format) DO(writeView(v, accessName(dst), false, format, nullptr))
API(void, WriteView__SWIG_2)(void *v, const char *dst, const char *format, void *o) DO(writeView(v, text(dst), false, format, o))
API(void, WriteView__SWIG_3)(void *v, const char *dst, void *o) DO(writeView(v, text(dst), false, nullptr, o))
API(void, WriteView__SWIG_4)(void *v, const char *dst, const char *format) DO(writeView(v, text(dst), false, format, nullptr))
API(void, WriteView__SWIG_5)(void *v, void *dst, const char *format, void *o) DO(writeView(v, accessName(dst), false, format, o))
API(void, WriteView__SWIG_6)(void *v, void *dst, const char *format) DO(writeView(v, accessName(dst), false, format, nullptr))
API(void, WriteViewToUri__SWIG_0)(void *v, const char *dst, void *o) DO(writeView(v, text(dst), true, nullptr, o))
API(void, WriteViewToUri__SWIG_1)(void *v, const char *dst) DO(writeView(v, text(dst), true, nullptr, nullptr))
API(void, WriteViewToUri__SWIG_2)(void *v, const char *dst, const char *format, void *o) DO(writeView(v, text(dst), true, format, o))
API(void, WriteViewToUri__SWIG_3)(void *v, const char *dst, const char *format) DO(writeView(v, text(dst), true, format, nullptr))

// Options: OptionMap and GeneralOptions share one native map, so a GeneralOptions upcasts to itself.

#define OPTION_CALLS(Class)                                                                                                 \
  API(void *, new_##Class##__SWIG_0)() GUARD(static_cast<void *>(new Options()))                                            \
  API(void *, new_##Class##__SWIG_1)(void *other) GUARD(static_cast<void *>(new Options(options(other))))                   \
  API(void, delete_##Class)(void *self) { delete optional(self); }                                                          \
  API(unsigned, Class##_Has)(void *self, const char *key) GUARD(unsigned(options(self).count(text(key))))                   \
  API(void *, Class##_Dtype)(void *self, const char *key) GUARD(static_cast<void *>(new std::string(lookup(options(self), text(key), nullptr).type))) \
  API(uint32_t, Class##_Count)(void *self, const char *key) GUARD(count(options(self), text(key)))                         \
  API(void, Class##_Remove)(void *self, const char *key) DO(options(self).erase(text(key)))                                 \
  API(unsigned, Class##_GetBool)(void *self, const char *key) GUARD(unsigned(lookup(options(self), text(key), "BOOL").flag)) \
  API(char *, Class##_GetString)(void *self, const char *key) GUARD(copy(lookup(options(self), text(key), "STRING").text)) \
  API(int64_t, Class##_GetInt__SWIG_0)(void *self, const char *key, uint32_t index) GUARD(item(lookup(options(self), text(key), "INT64").ints, text(key), index)) \
  API(int64_t, Class##_GetInt__SWIG_1)(void *self, const char *key) GUARD(item(lookup(options(self), text(key), "INT64").ints, text(key), 0)) \
  API(double, Class##_GetFloat__SWIG_0)(void *self, const char *key, uint32_t index) GUARD(item(lookup(options(self), text(key), "FLOAT64").floats, text(key), index)) \
  API(double, Class##_GetFloat__SWIG_1)(void *self, const char *key) GUARD(item(lookup(options(self), text(key), "FLOAT64").floats, text(key), 0)) \
  API(void, Class##_SetBool)(void *self, const char *key, unsigned value) { Value v; v.flag = value; DO(set(options(self), text(key), "BOOL", v)) } \
  API(void, Class##_SetString)(void *self, const char *key, const char *value) DO(Value v; v.text = text(value); set(options(self), text(key), "STRING", v)) \
  API(void, Class##_SetInt__SWIG_0)(void *self, const char *key, int64_t *values, uint32_t n) DO(Value v; v.ints.assign(values, values + n); set(options(self), text(key), "INT64", v)) \
  API(void, Class##_SetInt__SWIG_1)(void *self, const char *key, int64_t value) { Value v; v.ints = {value}; DO(set(options(self), text(key), "INT64", v)) } \
  API(void, Class##_SetFloat__SWIG_0)(void *self, const char *key, double *values, uint32_t n) DO(Value v; v.floats.assign(values, values + n); set(options(self), text(key), "FLOAT64", v)) \
  API(void, Class##_SetFloat__SWIG_1)(void *self, const char *key, double value) { Value v; v.floats = {value}; DO(set(options(self), text(key), "FLOAT64", v)) }

OPTION_CALLS(OptionMap)
OPTION_CALLS(GeneralOptions)

API(uint32_t, OptionMap_Size)(void *self) GUARD(uint32_t(options(self).size()))
API(unsigned, OptionMap_Empty)(void *self) GUARD(unsigned(options(self).empty()))
API(char *, OptionMap_ToString)(void *self) GUARD(copy(describe(options(self))))
API(void *, GeneralOptions_SWIGUpcast)(void *self) { return self; }
API(void *, GeneralOptions_Select)(void *self, const char *plugin, const char *format) GUARD(static_cast<void *>(new Options(selectOptions(&options(self), text(plugin), text(format)))))

// Logger and versioning

API(void *, new_Logger)() GUARD(static_cast<void *>(new Empty()))
API(void, delete_Logger)(void *self) { delete static_cast<Empty *>(self); }
API(void, Logger_Init)(int level) { logLevel = level; }
API(int, Logger_LogLevel)() { return logLevel; }

API(void *, new_VersionInfo)() GUARD(static_cast<void *>(new VersionInfo{0, 0, 0}))
API(void, delete_VersionInfo)(void *self) { delete static_cast<VersionInfo *>(self); }
API(void, VersionInfo_major_set)(void *self, int value) DO(deref<VersionInfo>(self, "version").major = value)
API(int, VersionInfo_major_get)(void *self) GUARD(deref<VersionInfo>(self, "version").major)
API(void, VersionInfo_minor_set)(void *self, int value) DO(deref<VersionInfo>(self, "version").minor = value)
API(int, VersionInfo_minor_get)(void *self) GUARD(deref<VersionInfo>(self, "version").minor)
API(void, VersionInfo_patch_set)(void *self, int value) DO(deref<VersionInfo>(self, "version").patch = value)
API(int, VersionInfo_patch_get)(void *self) GUARD(deref<VersionInfo>(self, "version").patch)

API(void *, new_Versioning)() GUARD(static_cast<void *>(new Empty()))
API(void, delete_Versioning)(void *self) { delete static_cast<Empty *>(self); }
API(void *, Versioning_Version)() GUARD(static_cast<void *>(new VersionInfo(libraryVersion)))
API(char *, Versioning_VersionString)() GUARD(copy(std::to_string(VERSION_MAJOR) + "." + std::to_string(VERSION_MINOR) + "." + std::to_string(VERSION_PATCH)))
API(char *, Versioning_Sha)() GUARD(copy(VIEWIO_SHA))
API(unsigned, Versioning_CheckCompatibility__SWIG_0)(void *version)
GUARD(unsigned(deref<VersionInfo>(version, "version").major == VERSION_MAJOR && deref<VersionInfo>(version, "version").minor <= VERSION_MINOR))
API(unsigned, Versioning_CheckCompatibility__SWIG_1)() { return CSharp_IOFormat_Versioning_CheckCompatibility__SWIG_0(&libraryVersion); }
API(void *, IOFORMAT_VERSION_get)() { return &libraryVersion; }
API(char *, IOFORMAT_VERSION_STRING_get)() { return CSharp_IOFormat_Versioning_VersionString(); }
API(char *, IOFORMAT_SHA_get)() { return CSharp_IOFormat_Versioning_Sha(); }

// Stacks

API(void, delete_StackReader)(void *self) { delete static_cast<Empty *>(self); }
API(void *, StackReader_OpenImageFromPattern__SWIG_0)(const char *pattern, int newDim) GUARD(newStack(filesMatching(text(pattern)), false, newDim, nullptr))
API(void *, StackReader_OpenImageFromPattern__SWIG_1)(const char *pattern) GUARD(newStack(filesMatching(text(pattern)), false, SLICE, nullptr))
API(void *, StackReader_ReadImageFromPattern__SWIG_0)(const char *pattern, int newDim) GUARD(newStack(filesMatching(text(pattern)), false, newDim, nullptr))
API(void *, StackReader_ReadImageFromPattern__SWIG_1)(const char *pattern) GUARD(newStack(filesMatching(text(pattern)), false, SLICE, nullptr))
API(void *, StackReader_OpenImageFromListFile__SWIG_0)(const char *file, int newDim) GUARD(newStack(listedFiles(text(file)), false, newDim, nullptr))
API(void *, StackReader_OpenImageFromListFile__SWIG_1)(const char *file) GUARD(newStack(listedFiles(text(file)), false, SLICE, nullptr))
API(void *, StackReader_ReadImageFromListFile__SWIG_0)(const char *file, int newDim) GUARD(newStack(listedFiles(text(file)), false, newDim, nullptr))
API(void *, StackReader_ReadImageFromListFile__SWIG_1)(const char *file) GUARD(newStack(listedFiles(text(file)), false, SLICE, nullptr))

#define URI_STACK_CALLS(Verb)                                                                                               \
  API(void *, StackReader_##Verb##ImageFromUriList__SWIG_0)(const char **list, uint32_t n, int newDim, void *o) GUARD(newStack(uriList(list, n), true, newDim, o)) \
  API(void *, StackReader_##Verb##ImageFromUriList__SWIG_1)(const char **list, uint32_t n, int newDim) GUARD(newStack(uriList(list, n), true, newDim, nullptr)) \
  API(void *, StackReader_##Verb##ImageFromUriList__SWIG_2)(const char **list, uint32_t n, void *o) GUARD(newStack(uriList(list, n), true, SLICE, o)) \
  API(void *, StackReader_##Verb##ImageFromUriList__SWIG_3)(const char **list, uint32_t n) GUARD(newStack(uriList(list, n), true, SLICE, nullptr)) \
  API(void *, StackReader_##Verb##ImageFromUriPattern__SWIG_0)(const char *p, int newDim, void *o) GUARD(newStack(uriPatternFiles(text(p)), false, newDim, o)) \
  API(void *, StackReader_##Verb##ImageFromUriPattern__SWIG_1)(const char *p, int newDim) GUARD(newStack(uriPatternFiles(text(p)), false, newDim, nullptr)) \
  API(void *, StackReader_##Verb##ImageFromUriPattern__SWIG_2)(const char *p, void *o) GUARD(newStack(uriPatternFiles(text(p)), false, SLICE, o)) \
  API(void *, StackReader_##Verb##ImageFromUriPattern__SWIG_3)(const char *p) GUARD(newStack(uriPatternFiles(text(p)), false, SLICE, nullptr))

URI_STACK_CALLS(Open)
URI_STACK_CALLS(Read)

API(void, delete_StackWriter)(void *self) { delete static_cast<Empty *>(self); }
API(void, StackWriter_WriteFromPattern__SWIG_0)(void *multi, const char *p) DO(writeStack(deref<MultiView>(multi, "multi view"), text(p), false, nullptr))
API(void, StackWriter_WriteFromPattern__SWIG_1)(void *v, const char *p) DO(writeStack(slices(view(v)), text(p), false, nullptr))
API(void, StackWriter_WriteFromUriPattern__SWIG_0)(void *multi, const char *p, void *o) DO(writeStack(deref<MultiView>(multi, "multi view"), text(p), true, optional(o)))
API(void, StackWriter_WriteFromUriPattern__SWIG_1)(void *multi, const char *p) DO(writeStack(deref<MultiView>(multi, "multi view"), text(p), true, nullptr))
API(void, StackWriter_WriteFromUriPattern__SWIG_2)(void *v, const char *p, void *o) DO(writeStack(slices(view(v)), text(p), true, optional(o)))
API(void, StackWriter_WriteFromUriPattern__SWIG_3)(void *v, const char *p) DO(writeStack(slices(view(v)), text(p), true, nullptr))

// The native side of the IOLink stand-in types (stubs/IOLink.cs).

extern "C" void IOLink_View_delete(void *self) { delete static_cast<View *>(self); }
extern "C" void *IOLink_MultiImageView_new(void **views, int n) {
  MultiView multi;
  for (int i = 0; i < n; i++) {
    if (!views[i]) return nullptr;
    multi.push_back(*static_cast<View *>(views[i]));
  }
  return new MultiView(multi);
}
extern "C" void IOLink_MultiImageView_delete(void *self) { delete static_cast<MultiView *>(self); }
extern "C" void *IOLink_String_new(const char *s) { return new std::string(s ? s : ""); }
extern "C" char *IOLink_String_get(void *self) { return self ? copy(*static_cast<std::string *>(self)) : nullptr; }
extern "C" void IOLink_String_delete(void *self) { delete static_cast<std::string *>(self); }
extern "C" void IOLink_Writer_delete(void *self) { delete static_cast<Writer *>(self); }
extern "C" char *IOLink_Writer_Write(void *self) {
  try {
    deref<Writer>(self, "writer").write();
    return nullptr;
  } catch (const std::exception &e) {
    return copy(e.what());
  }
}
