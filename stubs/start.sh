#!/usr/bin/env bash
# Stand-in for the product's auto-updater: builds the launcher and the stand-in entry program, writes the machine-wide
# AutoUpdaterConfig.xml as the auto-updater would (needs root), then runs the launcher with the arguments given.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build src/Bootstrapper/MsSqlRecovery -v q -nologo -clp:ErrorsOnly >&2
dotnet build stubs/MsSqlRecoveryEntry -v q -nologo -clp:ErrorsOnly >&2
mkdir -p /usr/share/Caltario
cat > /usr/share/Caltario/AutoUpdaterConfig.xml <<XML
<?xml version="1.0" encoding="utf-8"?>
<AutoUpdaterConfig>
  <LastSuccessfulExecutionPath>$PWD/stubs/MsSqlRecoveryEntry/bin/Debug/net48</LastSuccessfulExecutionPath>
  <MsSqlRecoveryEntryPoint>MsSqlRecoveryEntry.exe</MsSqlRecoveryEntryPoint>
</AutoUpdaterConfig>
XML
exec mono src/Bootstrapper/MsSqlRecovery/bin/Debug/net48/MsSqlRecovery.exe "$@"
