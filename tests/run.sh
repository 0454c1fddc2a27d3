#!/bin/sh
# Builds the plug-in with the stand-ins, plays one session through the Vixen stand-in and checks
# the lines that come back, one check per job.
cd "$(dirname "$0")/.." || exit 1
dotnet build src -o bin -nologo -v q >/dev/null || exit 1
ones=$(yes 1 | head -n 600 | tr '\n' ' ')
out=$(printf '255 128 0\n%s\nsetup\n' "$ones" | mono bin/Vixen.exe bin/uDMXVixen.dll)
passed=0
failed=0

check()
{
    if [ "$(printf '%s\n' "$out" | grep -cxF "$3")" = "$2" ]
    then
        passed=$((passed + 1))
    else
        failed=$((failed + 1))
        echo "FAILED: $1"
    fi
}

check "Vixen lists the plug-in" 1 "uDMXVixen by Jan Example: AVR Based buffered DMX-Transmitter"
check "Vixen lists its port" 1 "port uDMXVixen 0"
check "an event sends from DMX channel 1" 1 "uDMX: 3 channels from 1: 255 128 0"
check "an event is cut at 512 channels" 1 "uDMX: 512 channels from 1:$(printf ' 1%.0s' $(seq 512))"
check "setup opens the driver's configuration" 1 "uDMX: configure"
check "shutdown blacks out three times" 3 "uDMX: 512 channels from 1:$(printf ' 0%.0s' $(seq 512))"
echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
