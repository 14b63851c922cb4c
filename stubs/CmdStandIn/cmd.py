#!/usr/bin/env python3
# Stand-in for cmd.exe (SoftRepairTool's GlobalConfig.CurrCmdExeFullFileName): this machine has no
# Windows. It reads command lines on its standard input ("a & b", "a && b") and answers as cmd does
# with redirected input: a banner, "<dir>>command" for each line, the output, the prompt at the end.
# netstat -ano lists this machine's real sockets (from /proc) with their process ids; taskkill ends
# this user's processes of that name. What only Windows has (regsvr32, netsh, ipconfig /flushdns,
# sc) is done by nothing here, and the answer says so.
import os, re, signal, sys

sys.stdout.reconfigure(encoding="utf-8", newline="\r\n")
STANDIN = "(命令行替身 stubs/CmdStandIn: 本机不是Windows)"
TCP_STATES = {"01": "ESTABLISHED", "02": "SYN_SENT", "03": "SYN_RECEIVED", "04": "FIN_WAIT_1", "05": "FIN_WAIT_2",
              "06": "TIME_WAIT", "07": "CLOSED", "08": "CLOSE_WAIT", "09": "LAST_ACK", "0A": "LISTENING", "0B": "CLOSING"}


def socket_pids():
    pids = {}
    for pid in filter(str.isdigit, os.listdir("/proc")):
        try:
            for fd in os.listdir("/proc/%s/fd" % pid):
                m = re.match(r"socket:\[(\d+)\]", os.readlink("/proc/%s/fd/%s" % (pid, fd)))
                if m:
                    pids.setdefault(m.group(1), pid)
        except OSError:
            pass
    return pids


def address(hexaddr):
    ip, port = hexaddr.split(":")
    raw = bytes.fromhex(ip)
    if len(raw) == 4:
        return "%s:%d" % (".".join(str(b) for b in reversed(raw)), int(port, 16))
    words = b"".join(raw[i:i + 4][::-1] for i in range(0, 16, 4))
    import ipaddress
    return "[%s]:%d" % (ipaddress.IPv6Address(words).compressed, int(port, 16))


def netstat(args):
    pids = socket_pids()
    out = ["", "活动连接", "", "  协议  本地地址          外部地址        状态           PID"]
    for proto in ("tcp", "tcp6", "udp", "udp6"):
        try:
            lines = open("/proc/net/" + proto).read().splitlines()[1:]
        except OSError:
            continue
        for line in lines:
            col = line.split()
            state = TCP_STATES.get(col[3], col[3]) if proto.startswith("tcp") else ""
            remote = address(col[2]) if proto.startswith("tcp") else "*:*"
            out.append("  %-6s %-22s %-22s %-15s %s" % (proto[:3].upper(), address(col[1]), remote, state, pids.get(col[9], "0")))
    return "\n".join(out), 0


def taskkill(args):
    names = [a.strip('"').lower() for i, a in enumerate(args) if i and args[i - 1].lower() == "/im"]
    ids = [a for i, a in enumerate(args) if i and args[i - 1].lower() == "/pid"]
    out, rc = [], 0
    for name in names:
        found = []
        for pid in filter(str.isdigit, os.listdir("/proc")):
            try:
                comm = open("/proc/%s/comm" % pid).read().strip().lower()
            except OSError:
                continue
            if comm in (name, re.sub(r"\.exe$", "", name)):
                found.append(pid)
        if not found:
            out.append('错误: 没有找到进程 "%s"。' % name)
            rc = 128
        ids += found
    for pid in ids:
        try:
            os.kill(int(pid), signal.SIGKILL)
            out.append("成功: 已终止 PID 为 %s 的进程。" % pid)
        except (OSError, ValueError) as e:
            out.append("错误: 无法终止 PID 为 %s 的进程。原因: %s" % (pid, e.strerror or e))
            rc = 128
    return "\n".join(out), rc


def windows_only(what):
    return lambda args: ("%s %s 未执行任何操作。" % (what + " " + " ".join(args), STANDIN), 1)


def echo(args):
    return " ".join(args), 0


COMMANDS = {"netstat": netstat, "taskkill": taskkill, "echo": echo,
            "regsvr32": windows_only("regsvr32"), "netsh": windows_only("netsh"),
            "ipconfig": windows_only("ipconfig"), "sc": windows_only("sc")}


def run(command):
    parts = re.findall(r'"[^"]*"|\S+', command)
    if not parts:
        return "", 0
    name = parts[0].lower()
    if name == "cd" and len(parts) == 1:
        return os.getcwd(), 0
    if name == "cd":
        try:
            os.chdir(parts[1].strip('"'))
            return "", 0
        except OSError:
            return "系统找不到指定的路径。", 1
    if name in COMMANDS:
        return COMMANDS[name](parts[1:])
    return "'%s' 不是内部或外部命令，也不是可运行的程序\n或批处理文件。" % parts[0], 9009


def main():
    print("命令行替身 (stand-in for cmd.exe, stubs/CmdStandIn/cmd.py)")
    print()
    for line in sys.stdin:
        line = line.rstrip("\r\n")
        print("%s>%s" % (os.getcwd(), line))
        rc = 0
        for op, command in re.findall(r"(^|&&|&)([^&]*)", line):
            if op == "&&" and rc != 0:
                continue
            text, rc = run(command.strip())
            if text:
                print(text)
        if line.strip().lower() == "exit":
            return
        print()
    print("%s>" % os.getcwd(), end="")


main()
