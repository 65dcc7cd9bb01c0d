#!/usr/bin/env bash
# Builds both programs, the stand-ins and the tests into bin/, then runs every test under Xvfb.
set -e
cd "$(dirname "$0")"
bash stubs/setup.sh
dotnet build tests/Tests.csproj -nologo -v q -clp:ErrorsOnly
cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/* bin/
cd bin
set +e
pkill -f stubs/account_service.py
MONO_IOMAP=all MONO_PATH="$PWD" LD_LIBRARY_PATH="$PWD" xvfb-run -a -s "-screen 0 1280x900x24" \
  mono xunit.console.exe Tests.dll -noshadow -parallel none "$@" | tee test-output.txt
status=${PIPESTATUS[0]}
pkill -f stubs/account_service.py
# The runner's summary as a plain "N passed, N failed" line.
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' test-output.txt |
  while read total errors failed skipped; do echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed"; done
exit $status
