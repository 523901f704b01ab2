/* Stand-in for the installer's native EnvCheckDLL.dll (Windows only), mapped for Mono in
   DSDDInstallShell.exe.config; built by DSDDInstallShell.csproj with gcc.
   JudgetIsSatisfyJianKongPinTaiEnvCheck: is SQL Server here, that is, does a server accept
   connections on 127.0.0.1 port 1433. RunNoBlock: start a command line without waiting for it. */
#include <arpa/inet.h>
#include <netinet/in.h>
#include <signal.h>
#include <stdlib.h>
#include <sys/socket.h>
#include <unistd.h>

int JudgetIsSatisfyJianKongPinTaiEnvCheck(void)
{
    struct sockaddr_in addr = { 0 };
    int ok, s = socket(AF_INET, SOCK_STREAM, 0);
    if (s < 0) return 0;
    addr.sin_family = AF_INET;
    addr.sin_port = htons(1433);
    addr.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
    ok = connect(s, (struct sockaddr *)&addr, sizeof addr) == 0;
    close(s);
    return ok;
}

int RunNoBlock(const char *commandstr)
{
    pid_t pid;
    signal(SIGCHLD, SIG_IGN);
    pid = fork();
    if (pid == 0) {
        execl("/bin/sh", "sh", "-c", commandstr, (char *)NULL);
        _exit(127);
    }
    return pid > 0 ? 0 : -1;
}
