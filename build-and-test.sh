#!/usr/bin/env bash
# 生成整个解决方案并运行全部测试（README 中的测试命令）。
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Bralatia.Truck.sln
MONO_IOMAP=all xvfb-run -a dotnet test Bralatia.Truck.sln --no-build
